/*
 * Tests the graph control inside a shown 600 × 400 form. It covers autoscaling and colour
 * assignment as traces are added, and keeping a valid current trace as traces are removed. It also
 * covers painting with empty data and with both cursors on, cursor movement by arrow keys, zooming
 * by mouse drag and back to full, the grid settings dialog, printing and saving images.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alsalix.Controls.AppGraph;
using Xunit;

namespace Tests
{
    public class GraphTests
    {
        private static Graph ShowGraph(int traces)
        {
            Form form = new Form();
            form.ClientSize = new Size(600, 400);
            Graph graph = new Graph();
            graph.Dock = DockStyle.Fill;
            form.Controls.Add(graph);
            form.Show();
            for (int t = 0; t < traces; t++)
            {
                // Trace t holds y values 0, 2t, 4, 1 at x 0 to 3, so three traces span x 0..3 and
                // reach y 4, and the last one added becomes the current trace.
                GraphLineData line = new GraphLineData(new double[] { 0, 2 * t, 4, 1 });
                line.GraphColorIndex = t;
                graph.AddGraph(line);
            }
            // Lets pending window messages run before the tests use the graph.
            Application.DoEvents();
            return graph;
        }

        /// <summary>
        /// Paints through Redraw into an off-screen bitmap of the control's size, so drawing runs
        /// without waiting for a window paint.
        /// </summary>
        private static void Paint(Graph graph)
        {
            using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
                graph.Redraw(g);
        }

        [Fact]
        public void AddedGraphsAutoscaleTheAxesAndTakeColoursByIndex()
        {
            Graph graph = ShowGraph(3);
            Assert.Equal(0.0, graph.XAxisSettings.MinValue);
            Assert.Equal(3.0, graph.XAxisSettings.MaxValue);
            Assert.Equal(4.0, graph.YAxisSettings.MaxValue);
            Assert.Equal(2, graph.Graphs.CurrentGraph);
            // Colour index 1 is drawn red, and the trace keeps the index that was set on it.
            Assert.Equal(Color.Red, graph.Graphs[1].GraphColor);
            Assert.Equal(1, graph.Graphs[1].GraphColorIndex);
            Assert.True(graph.GridSettings.ShowGrid);
        }

        [Fact]
        public void RemovingTheCurrentGraphKeepsAValidCurrentGraph()
        {
            Graph graph = ShowGraph(3);
            // Removing the current trace, index 2, makes the new last trace, index 1, current;
            // keeping only that trace leaves index 0, and clearing all traces leaves -1.
            graph.Graphs.RemoveAt(graph.Graphs.CurrentGraph);
            Assert.Equal(1, graph.Graphs.CurrentGraph);
            Paint(graph);
            graph.KeepOnlyCurrentGraph();
            Assert.Single(graph.Graphs);
            Assert.Equal(0, graph.Graphs.CurrentGraph);
            graph.Graphs.Clear();
            Assert.Equal(-1, graph.Graphs.CurrentGraph);
            // Painting with no traces at all must not throw.
            Paint(graph);
        }

        [Fact]
        public void AGraphWithoutPointsPaintsNothing()
        {
            Graph graph = ShowGraph(1);
            // A trace with no points is added like any other, and painting skips it.
            graph.AddGraph(new GraphLineData(new double[0]));
            Paint(graph);
            Assert.Equal(2, graph.Graphs.Count);
        }

        [Fact]
        public void CursorsToggleAndMoveWithTheKeys()
        {
            Graph graph = ShowGraph(2);
            graph.CursorToggle(0);
            Assert.Equal(new[] { true, false }, graph.CursorStatus);
            Paint(graph);
            int element = graph.CursorGraphElement[0];
            // Right moves cursor 0 one element on, and Left brings it back.
            Ui.Call(graph, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(Keys.Right));
            Assert.Equal(element + 1, graph.CursorGraphElement[0]);
            PreviewKeyDownEventArgs left = new PreviewKeyDownEventArgs(Keys.Left);
            Ui.Call(graph, "OnPreviewKeyDown", left);
            Assert.True(left.IsInputKey);   // the arrow keys stay with the graph, not with focus navigation
            Assert.Equal(element, graph.CursorGraphElement[0]);
            // Turning cursor 1 on and cursor 0 off leaves only cursor 1 shown.
            graph.CursorToggle(1);
            graph.CursorToggle(0);
            Assert.Equal(new[] { false, true }, graph.CursorStatus);
        }

        [Fact]
        public void RemovingTracesWithBothCursorsOnStillPaints()
        {
            Graph graph = ShowGraph(3);
            graph.CursorToggle(0);
            graph.CursorToggle(1);
            using (Bitmap bitmap = new Bitmap(graph.Width, graph.Height))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                PaintEventArgs paint = new PaintEventArgs(g, graph.ClientRectangle);
                Ui.Call(graph, "OnPaint", paint);   // the cursor texts and their difference
                // Paints again after the current trace is removed and after all traces are
                // removed, with both cursors still on.
                graph.Graphs.RemoveAt(graph.Graphs.CurrentGraph);
                Ui.Call(graph, "OnPaint", paint);
                graph.Graphs.Clear();
                Ui.Call(graph, "OnPaint", paint);
            }
        }

        [Fact]
        public void ZoomIntoAnAreaThenToFit()
        {
            Graph graph = ShowGraph(1);
            Paint(graph);
            graph.SetMousePointer(MouseModes.Zoom);
            // The drag runs from a third to a half of the plot, so the zoomed x range must be
            // narrower than the full 3.
            Point from = new Point(graph.Width / 3, graph.Height / 3), to = new Point(graph.Width / 2, graph.Height / 2);
            Ui.Call(graph, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Ui.Call(graph, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Ui.Call(graph, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Assert.True(graph.XAxisSettings.MaxValue - graph.XAxisSettings.MinValue < 3.0);
            graph.ZoomFull();
            // ZoomFull returns to the autoscaled span of 3.
            Assert.Equal(3.0, graph.XAxisSettings.MaxValue - graph.XAxisSettings.MinValue);
        }

        [Fact]
        public void GridSettingsDialogAppliesOnOk()
        {
            GraphGridSettings settings = new GraphGridSettings();
            GraphGridSettingsForm dialog = new GraphGridSettingsForm(settings);
            Ui.Get<NumericUpDown>(dialog, "MinorXGridCntUD").Value = 6;
            Ui.Get<CheckBox>(dialog, "ShowGridCheckBox").Checked = false;
            // Once the OK handler has run, the settings object holds the values set in the dialog.
            Ui.Call(dialog, "OKButtn_Click", null, null);
            Assert.Equal(6, settings.MinorXGridLinesCount);
            Assert.False(settings.ShowGrid);
        }

        [Fact]
        public void PrintOpensAPreviewAndImagesAreSaved()
        {
            Graph graph = ShowGraph(2);
            // The test expects a print preview dialog of this type when Print runs.
            Assert.Contains("EnhancedPrintPreviewDialog", Ui.AnswerDialogs(graph.Print));
            string png = Path.GetTempFileName(), bmp = Path.GetTempFileName();
            graph.SaveToPNG(png);
            graph.SaveToBMP(bmp);
            // Both files hold an image of exactly the control's size.
            using (Image image = Image.FromFile(png))
                Assert.Equal(graph.Size, image.Size);
            using (Image image = Image.FromFile(bmp))
                Assert.Equal(graph.Size, image.Size);
        }
    }
}
