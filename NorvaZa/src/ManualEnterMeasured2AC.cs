/*
 * Fills the text boxes with the reading strings held in the Dts305data of a calibration control,
 * lets the operator edit them, and writes them back into that same data. Setting Src or loading
 * the form copies data into the boxes, and Ok copies the boxes back before closing, while Cancel
 * closes with nothing written. The src field is the only state that the fill and write-back steps
 * share.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    /// <summary>
    /// Lets the operator overwrite the readings of an AC calibration step with values measured by
    /// a reference instrument. The boxes start from Src.Dts305data; only Ok writes them back.
    /// </summary>
    public partial class ManualEnterMeasured2AC : Form
    {
        /// <summary>
        /// Source of the DTS305Data that both SetValues and GetValues work on; it stays null until
        /// Src is assigned.
        /// </summary>
        private ElectricalCalibrationCtrlAC2 src;
        public ElectricalCalibrationCtrlAC2 Src
        {
            get
            {
                return this.src;
            }
            set
            {
                // The field must be stored before SetValues runs, because SetValues reads the data
                // through this field.
                this.src = value;
                this.SetValues();
            }
        }

        public ManualEnterMeasured2AC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// If Src was set before the form was shown, the boxes are filled again from the current
        /// data; with no src they keep their designer text.
        /// </summary>
        private void ManualEnterMeasured_Load(object sender, EventArgs e)
        {
            if (this.src != null)
            {
                this.SetValues();
            }
        }

        /// <summary>
        /// Each quantity has three boxes for A, B and C; the Raw rows take the fields whose names
        /// carry 7758.
        /// </summary>
        private void SetValues()
        {
            DTS305Data d = src.Dts305data;

            tb_Vlna.Text = d.T_vlna;
            tb_Vlnb.Text = d.T_vlnb;
            tb_Vlnc.Text = d.T_vlnc;

            tb_Ia.Text = d.T_ia;
            tb_Ib.Text = d.T_ib;
            tb_Ic.Text = d.T_ic;

            tb_Frqa.Text = d.T_frqa;
            tb_Frqb.Text = d.T_frqb;
            tb_Frqc.Text = d.T_frqc;

            tb_Pa.Text = d.T_pa;
            tb_Pb.Text = d.T_pb;
            tb_Pc.Text = d.T_pc;

            tb_Qa.Text = d.T_qa;
            tb_Qb.Text = d.T_qb;
            tb_Qc.Text = d.T_qc;

            tb_Vrawa.Text = d.T_v7758a;
            tb_Vrawb.Text = d.T_v7758b;
            tb_Vrawc.Text = d.T_v7758c;

            tb_Irawa.Text = d.T_i7758a;
            tb_Irawb.Text = d.T_i7758b;
            tb_Irawc.Text = d.T_i7758c;

            tb_Prawa.Text = d.T_p7758a;
            tb_Prawb.Text = d.T_p7758b;
            tb_Prawc.Text = d.T_p7758c;

            tb_Qrawa.Text = d.T_q7758a;
            tb_Qrawb.Text = d.T_q7758b;
            tb_Qrawc.Text = d.T_q7758c;

            tb_zxcounta.Text = d.T_zxCounta;
            tb_zxcountb.Text = d.T_zxCountb;
            tb_zxcountc.Text = d.T_zxCountc;
        }

        /// <summary>
        /// The exact mirror of SetValues; the text is stored unparsed, so an empty or non-numeric
        /// box is written as typed.
        /// </summary>
        private void GetValues()
        {
            DTS305Data d = src.Dts305data;

            d.T_vlna = tb_Vlna.Text;
            d.T_vlnb = tb_Vlnb.Text;
            d.T_vlnc = tb_Vlnc.Text;

            d.T_ia = tb_Ia.Text;
            d.T_ib = tb_Ib.Text;
            d.T_ic = tb_Ic.Text;

            d.T_frqa = tb_Frqa.Text;
            d.T_frqb = tb_Frqb.Text;
            d.T_frqc = tb_Frqc.Text;

            d.T_pa = tb_Pa.Text;
            d.T_pb = tb_Pb.Text;
            d.T_pc = tb_Pc.Text;

            d.T_qa = tb_Qa.Text;
            d.T_qb = tb_Qb.Text;
            d.T_qc = tb_Qc.Text;

            d.T_v7758a = tb_Vrawa.Text;
            d.T_v7758b = tb_Vrawb.Text;
            d.T_v7758c = tb_Vrawc.Text;

            d.T_i7758a = tb_Irawa.Text;
            d.T_i7758b = tb_Irawb.Text;
            d.T_i7758c = tb_Irawc.Text;

            d.T_p7758a = tb_Prawa.Text;
            d.T_p7758b = tb_Prawb.Text;
            d.T_p7758c = tb_Prawc.Text;

            d.T_q7758a = tb_Qrawa.Text;
            d.T_q7758b = tb_Qrawb.Text;
            d.T_q7758c = tb_Qrawc.Text;

            d.T_zxCounta = tb_zxcounta.Text;
            d.T_zxCountb = tb_zxcountb.Text;
            d.T_zxCountc = tb_zxcountc.Text;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            // The data keeps the values it had before the form opened.
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Writes the values back before closing.
            this.GetValues();
            this.Close();
        }
    }
}
