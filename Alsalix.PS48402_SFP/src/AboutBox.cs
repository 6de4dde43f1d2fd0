using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Alsalix.PS48402_SFP
{
    /// <summary>
    /// Shows the program's name, version and copyright as the assembly states them.
    /// </summary>
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string product = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
            string copyright = ((AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute))).Copyright;

            Label lbl_About = new Label();
            lbl_About.AutoSize = true;
            lbl_About.Location = new Point(12, 12);
            // The three parts go on separate lines of one label, and AutoSize makes the label wide
            // and tall enough for the text.
            lbl_About.Text = String.Format("{0}\r\nVersion {1}\r\n{2}", product, assembly.GetName().Version, copyright);

            Button btn_OK = new Button();
            btn_OK.Text = "OK";
            // Clicking OK sets the dialog result, which closes the form when it was shown with
            // ShowDialog; AcceptButton below also ties the Enter key to this button.
            btn_OK.DialogResult = DialogResult.OK;
            btn_OK.Location = new Point(197, 80);

            this.Text = "About " + product;
            this.ClientSize = new Size(284, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.AcceptButton = btn_OK;
            this.Controls.Add(lbl_About);
            this.Controls.Add(btn_OK);
        }
    }
}
