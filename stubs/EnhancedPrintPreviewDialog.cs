// Stand-in for VR.PrintPreview.EnhancedPrintPreviewDialog, an outside print preview component
// that no package registry serves. Graph.Print uses only UseAntiAlias, Document, ShowDialog and
// Dispose, and Windows Forms' own PrintPreviewDialog does that work.
namespace VR.PrintPreview
{
    public class EnhancedPrintPreviewDialog : System.Windows.Forms.PrintPreviewDialog
    {
    }
}
