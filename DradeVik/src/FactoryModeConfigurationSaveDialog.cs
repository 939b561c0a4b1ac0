/*
 * Asks where to save the connected meter's factory configuration file, offering a default path
 * that the user can edit or pick with Browse. The caller sets MeterSerialNumber and
 * DefaultSaveDirectory before showing the form, because OnLoad copies them into the label and text
 * box once; setting them after the form has loaded does not refresh what is shown. Save stores the
 * trimmed text and closes with OK, while Cancel closes without storing anything. The caller then
 * reads FilePathAndNamedToBeSaved, which gives the stored text or, while nothing is stored, the
 * default built from the two properties.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DradeVik
{
    /// <summary>
    /// Factory > Save Configuration: confirms where the factory configuration file (.dcg) of the
    /// connected meter goes. The file name defaults to the meter's serial number in the default
    /// save directory (the model's folder of the current week); Browse picks another.
    /// FilePathAndNamedToBeSaved holds that default even when the dialog is never shown.
    /// </summary>
    public class FactoryModeConfigurationSaveDialog : Form
    {
        string meterSerialNumber = "";
        string defaultSaveDirectory = "";
        /// <summary>
        /// Stays null until Save is clicked, and null tells the getter to fall back to the default;
        /// once set, later changes to the serial number or directory no longer affect the result.
        /// </summary>
        string filePathAndName;

        public string MeterSerialNumber
        {
            get { return meterSerialNumber; }
            set { meterSerialNumber = value; }
        }

        public string DefaultSaveDirectory
        {
            get { return defaultSaveDirectory; }
            set { defaultSaveDirectory = value; }
        }

        /// <summary>
        /// The file chosen, or the serial number's .dcg file in the default directory.
        /// </summary>
        public string FilePathAndNamedToBeSaved
        {
            get
            {
                if (filePathAndName != null)
                {
                    return filePathAndName;
                }
                // Built on every read, so it follows the current properties; for example,
                // directory "D:\Configs" and serial "A1234" give "D:\Configs\A1234.dcg".
                return Path.Combine(defaultSaveDirectory, meterSerialNumber + ".dcg");
            }
        }

        private Label lbl_SerialNumber;
        private TextBox tb_FilePathAndName;
        private Button btn_Browse;

        public FactoryModeConfigurationSaveDialog()
        {
            Label caption = new Label();
            caption.Text = "The factory configuration of the meter is saved to:";
            caption.Location = new Point(12, 40);
            caption.Size = new Size(400, 20);

            lbl_SerialNumber = new Label();
            lbl_SerialNumber.Name = "lbl_SerialNumber";
            lbl_SerialNumber.Location = new Point(12, 12);
            lbl_SerialNumber.Size = new Size(400, 20);

            tb_FilePathAndName = new TextBox();
            tb_FilePathAndName.Name = "tb_FilePathAndName";
            tb_FilePathAndName.Location = new Point(12, 64);
            tb_FilePathAndName.Size = new Size(430, 20);

            btn_Browse = new Button();
            btn_Browse.Text = "Browse...";
            btn_Browse.Location = new Point(450, 62);
            btn_Browse.Size = new Size(75, 25);
            btn_Browse.Click += new EventHandler(btn_Browse_Click);

            Button ok = new Button();
            ok.Text = "Save";
            ok.Location = new Point(369, 100);
            ok.Size = new Size(75, 25);
            ok.Click += new EventHandler(btn_Save_Click);

            Button cancel = new Button();
            cancel.Text = "Cancel";
            // Closes the dialog without running btn_Save_Click, so filePathAndName keeps whatever
            // it held before, normally null and hence the default.
            cancel.DialogResult = DialogResult.Cancel;
            cancel.Location = new Point(450, 100);
            cancel.Size = new Size(75, 25);

            // Enter runs btn_Save_Click through the Save button and Escape acts as Cancel.
            this.AcceptButton = ok;
            this.CancelButton = cancel;
            this.ClientSize = new Size(537, 137);
            this.Controls.Add(lbl_SerialNumber);
            this.Controls.Add(caption);
            this.Controls.Add(tb_FilePathAndName);
            this.Controls.Add(btn_Browse);
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FactoryModeConfigurationSaveDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Save Factory Configuration";
        }

        protected override void OnLoad(EventArgs e)
        {
            // Done at load time rather than in the constructor, since the caller can only set the
            // serial number and directory after constructing the form.
            lbl_SerialNumber.Text = "Meter serial number: " + meterSerialNumber;
            tb_FilePathAndName.Text = FilePathAndNamedToBeSaved;
            base.OnLoad(e);
        }

        void btn_Browse_Click(object sender, EventArgs e)
        {
            SaveFileDialog savefiledialog = new SaveFileDialog();
            savefiledialog.Filter = "Factory Configuration File(*.dcg)|*.dcg";
            savefiledialog.DefaultExt = "dcg";
            savefiledialog.InitialDirectory = defaultSaveDirectory;
            // Only the file name part of the text is passed, so the picker opens in
            // defaultSaveDirectory even when the text box names another folder.
            savefiledialog.FileName = Path.GetFileName(tb_FilePathAndName.Text);
            if (savefiledialog.ShowDialog() == DialogResult.OK)
            {
                // Only the text box changes here; nothing is stored until Save is clicked.
                tb_FilePathAndName.Text = savefiledialog.FileName;
            }
        }

        void btn_Save_Click(object sender, EventArgs e)
        {
            // Any non-null text, including an empty string from a blank box, is what the getter
            // returns from now on instead of the default.
            filePathAndName = tb_FilePathAndName.Text.Trim();
            // Setting DialogResult on a modal form closes it, and ShowDialog returns OK to the
            // caller.
            DialogResult = DialogResult.OK;
        }
    }
}
