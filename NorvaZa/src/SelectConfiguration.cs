/*
 * Shows and edits a DTS305Data instance's transformer primary and secondary values, nominal
 * voltages and current, and phase names, and lets the user pick which connection diagram is shown.
 * On Load it calls the instance's read methods and copies its T_ properties into the text boxes.
 * Save copies the boxes back and calls the write methods. The instance must be assigned through
 * Dts305 before the control loads, because Load uses it directly. The two nominal-voltage boxes
 * keep each other in step when either is validated.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace NorvaZa
{
  /// <summary>
  /// The Manage Tab code. Display the Electric connection style,
  /// Remote Port status and IDs of the DTS 305
  /// The Electric connection diagram can be changed using a
  /// Context Menu.
  /// Add the ToolTip on Remote Port and Electric Connection Diagram
  /// </summary>
  public partial class SelectConfiguration : UserControl
  {
    /// <summary>
    /// Shared by Load and Save as both the source and the target of every device read and write.
    /// </summary>
    private DTS305Data dts305;

    public DTS305Data Dts305
    {
      get { return dts305; }
      set { dts305 = value; }
    }
    public SelectConfiguration()
    {
      InitializeComponent();
    }
    private void lbl_Remote_Click(object sender, EventArgs e)
    {
    }
    #region Change Electric Connection Diagram
    /// <summary>
    /// Swaps only the displayed picture; nothing is stored in dts305 or written to the device.
    /// </summary>
    private void phase4Wire3WireLowVoltageToolStripMenuItem_Click(object sender, EventArgs e)
    {
      pic_ElecConnection.Image = Properties.Resources.i3Ph4W_3W;
    }

    private void phase3Wire2PotentialTransformers3CTsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      pic_ElecConnection.Image = Properties.Resources.i3Ph3W2PT3CT;
    }

    private void phase3Wire2PotentialTransformers2CTsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      pic_ElecConnection.Image = Properties.Resources.i3Ph3W2PT2CT;
    }
    #endregion
    /// <summary>
    /// Sets the cursor of the whole control, not just the label, so MouseLeave has to put the arrow
    /// back.
    /// </summary>
    private void lbl_Remote_MouseHover(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Hand;
    }
    private void lbl_Remote_MouseLeave(object sender, EventArgs e)
    {
      this.Cursor = Cursors.Arrow;
    }

    private void SelectConfiguration_Load(object sender, EventArgs e)
    {
      tT_SelectConfiguration.SetToolTip(pic_ElecConnection, "Right Click to change connection type");
      tT_SelectConfiguration.SetToolTip(lbl_Remote, "Remote Serial Port " +
        "\nBaud Rate = 19200");
      //Read all configuration info from DTS 305
      dts305.readDTSIDInfo();
      // All three reads finish before any text box is filled, so the boxes show the values just
      // read.
      dts305.readDradeVik();
      dts305.readMEANameInfo();
      //Assign all configuration data into text box
      txt_PhA.Text = dts305.T_PhaseNameA;
      txt_PhB.Text = dts305.T_PhaseNameB;
      txt_PhC.Text = dts305.T_PhaseNameC;
      txt_VPrimary.Text = dts305.T_VPrimary;
      txt_VlnNominal.Text = dts305.T_VlnNominal;
      txt_VllNominal.Text = dts305.T_VllNominal;
      txt_VSecondary.Text = dts305.T_VSecondary;
      txt_INominal.Text = dts305.T_INominal;
      txt_IPrimary.Text = dts305.T_IPrimary;
      txt_ISecondary.Text = dts305.T_ISecondary;


    }

    private void btn_Save_Click(object sender, EventArgs e)
    {
      dts305.T_VPrimary = txt_VPrimary.Text;
      dts305.T_VSecondary = txt_VSecondary.Text;
      dts305.T_VlnNominal = txt_VlnNominal.Text;
      dts305.T_VllNominal = txt_VllNominal.Text;
      dts305.T_IPrimary = txt_IPrimary.Text;
      dts305.T_ISecondary = txt_ISecondary.Text;
      dts305.T_INominal = txt_INominal.Text;
      // The voltage and current values are assigned first and written in their own call, and the
      // phase names then go out in a second write.
      dts305.writeDradeVikuration();
      // write phase name
      dts305.T_PhaseNameA = txt_PhA.Text;
      dts305.T_PhaseNameB = txt_PhB.Text;
      dts305.T_PhaseNameC = txt_PhC.Text;
      dts305.writeDTSMEANameInfo();
    }

    private void txt_VlnNominal_TextChanged(object sender, EventArgs e)
    {
      
    }

    private void txt_VllNominal_TextChanged(object sender, EventArgs e)
    {

    }

    private void txt_VlnNominal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (txt_VlnNominal.Text != "")
      {
        double nv;
        if (double.TryParse(txt_VlnNominal.Text, out nv))
        {
          // Line-to-neutral becomes line-to-line by multiplying by the square root of 3: 230 gives
          // 398.37, shown as "398.4". Text that does not parse leaves the L-L box as it was, and
          // e.Cancel is never set, so focus can always leave.
          double vld = Math.Sqrt(3) * nv;
          txt_VllNominal.Text = vld.ToString("##0.0");
        }
      }
      else
        txt_VllNominal.Text = "";
    }

    private void txt_VllNominal_Validating(object sender, System.ComponentModel.CancelEventArgs e)
    {
      if (txt_VllNominal.Text != "")
      {
        double nv;
        double vld;
        if (double.TryParse(txt_VllNominal.Text, out vld))
        {
          // Inverse of the L-N step: 400 divided by 1.732 is 230.94, shown as "230.9". Because
          // both directions round to one decimal, converting back may not restore the exact typed
          // value.
          nv = vld / Math.Sqrt(3);
          txt_VlnNominal.Text = nv.ToString("##0.0");
        }
      }
      else
        txt_VlnNominal.Text = "";
    }

  }

}
