using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DradeVik
{
    /// <summary>
    /// Help > About: the program's name, version, copyright and description, taken from the
    /// assembly's attributes.
    /// </summary>
    public class About : Form
    {
        public About()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            // GetCustomAttribute returns null when the assembly carries no such attribute, and the
            // text below then puts an empty string in its place.
            AssemblyCopyrightAttribute copyright = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));
            AssemblyDescriptionAttribute description = (AssemblyDescriptionAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyDescriptionAttribute));

            PictureBox logo = new PictureBox();
            logo.Image = DradeVik.Properties.Resources.About_Box_Image;
            logo.Location = new Point(12, 12);
            logo.Size = new Size(120, 160);

            Label text = new Label();
            text.Name = "lbl_About";
            text.Location = new Point(145, 12);
            text.Size = new Size(300, 160);
            text.Text = Application.ProductName + "\n\nVersion " + Application.ProductVersion + "\n\n" +
                (copyright != null ? copyright.Copyright : "") + "\n\n" +
                (description != null ? description.Description : "");

            Button ok = new Button();
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Location = new Point(370, 180);
            ok.Size = new Size(75, 25);

            // One button serves as both accept and cancel, so Enter, Esc and a click all close the
            // dialog with DialogResult.OK.
            this.AcceptButton = ok;
            this.CancelButton = ok;
            this.ClientSize = new Size(457, 215);
            this.Controls.Add(logo);
            this.Controls.Add(text);
            this.Controls.Add(ok);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = DradeVik.Properties.Resources.icon_Lanbelor;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "About " + Application.ProductName;
        }
    }
}
