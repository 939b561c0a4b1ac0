/*
 * Lets a user view and edit the measured-value strings held in the calibration control's
 * Dts305data, or fill the boxes from one of four fixed raw-count presets. Assigning Src and
 * loading the form both copy the stored strings into the textboxes. Ok copies every textbox back
 * and closes, while Cancel closes without writing anything. Preset buttons load raw counts into
 * fields, scale them in calcfromraw and show both raw and scaled values through settextboxes.
 * Nothing reaches Dts305data until Ok is pressed.
 */
using System;
using System.Windows.Forms;
namespace NorvaZa
{
    public partial class ManualEnterMeasuredDC : Form
    {
        /// <summary>
        /// Raw counts per phase. Only the preset buttons set these; text typed into the raw boxes
        /// is never parsed back into them.
        /// </summary>
        private long vrawa, vrawb, vrawc, irawa, irawb, irawc, prawa, prawb, prawc, qrawa, qrawb, qrawc, zxcnta, zxcntb, zxcntc;
        /// <summary>
        /// Raw voltage count that maps to the full-scale voltage vfs, so a raw reading equal to
        /// this value scales to exactly vfs.
        /// </summary>
        private long vfsraw = 327820200;
        /// <summary>
        /// Read once when the form is constructed, so a later change to the setting does not affect
        /// a form that is already open.
        /// </summary>
        private double vfs = NorvaZa.Properties.Settings.Default.FullScaleVoltage;

        /// <summary>
        /// Current counterpart of vfsraw: a raw count of this size scales to exactly ifs.
        /// </summary>
        private long ifsraw = 36993768;
        private double ifs = NorvaZa.Properties.Settings.Default.FullScaleCurrent;

        /// <summary>
        /// Scaled values produced by calcfromraw and shown by settextboxes.
        /// </summary>
        private double vlna, vlnb, vlnc, ia, ib, ic, pa, pb, pc, qa, qb, qc, fa, fb, fc;

        private ElectricalCalibrationCtrlDC src;
        public ElectricalCalibrationCtrlDC Src
        {
            get
            {
                return this.src;
            }
            set
            {
                this.src = value;
                // Refreshes the textboxes as soon as a source is assigned, so the form shows the
                // new source's data even if it is already loaded.
                this.SetValues();
            }
        }

        public ManualEnterMeasuredDC()
        {
            InitializeComponent();
        }

        private void ManualEnterMeasured_Load(object sender, EventArgs e)
        {
            // Load repeats the copy only when Src was assigned. A form opened without a source
            // keeps its boxes empty.
            if (this.src != null)
            {
                this.SetValues();
            }
        }

        /// <summary>
        /// Copies each stored string into its textbox unchanged. Requires src and its Dts305data to
        /// be non-null.
        /// </summary>
        private void SetValues()
        {
            tb_Vlna.Text = src.Dts305data.T_vlna;
            tb_Vlnb.Text = src.Dts305data.T_vlnb;
            tb_Vlnc.Text = src.Dts305data.T_vlnc;

            tb_Ia.Text = src.Dts305data.T_ia;
            tb_Ib.Text = src.Dts305data.T_ib;
            tb_Ic.Text = src.Dts305data.T_ic;

            tb_Frqa.Text = src.Dts305data.T_frqa;
            tb_Frqb.Text = src.Dts305data.T_frqb;
            tb_Frqc.Text = src.Dts305data.T_frqc;

            tb_Pa.Text = src.Dts305data.T_pa;
            tb_Pb.Text = src.Dts305data.T_pb;
            tb_Pc.Text = src.Dts305data.T_pc;

            tb_Qa.Text = src.Dts305data.T_qa;
            tb_Qb.Text = src.Dts305data.T_qb;
            tb_Qc.Text = src.Dts305data.T_qc;

            tb_Vrawa.Text = src.Dts305data.T_v7758a;
            tb_Vrawb.Text = src.Dts305data.T_v7758b;
            tb_Vrawc.Text = src.Dts305data.T_v7758c;

            tb_Irawa.Text = src.Dts305data.T_i7758a;
            tb_Irawb.Text = src.Dts305data.T_i7758b;
            tb_Irawc.Text = src.Dts305data.T_i7758c;

            tb_Prawa.Text = src.Dts305data.T_p7758a;
            tb_Prawb.Text = src.Dts305data.T_p7758b;
            tb_Prawc.Text = src.Dts305data.T_p7758c;

            tb_Qrawa.Text = src.Dts305data.T_q7758a;
            tb_Qrawb.Text = src.Dts305data.T_q7758b;
            tb_Qrawc.Text = src.Dts305data.T_q7758c;

            tb_zxcounta.Text = src.Dts305data.T_zxCounta;
            tb_zxcountb.Text = src.Dts305data.T_zxCountb;
            tb_zxcountc.Text = src.Dts305data.T_zxCountc;
        }

        /// <summary>
        /// Writes every textbox back as text without parsing, so the stored strings hold whatever
        /// the user typed, including empty or non-numeric text.
        /// </summary>
        private void GetValues()
        {
            src.Dts305data.T_vlna = tb_Vlna.Text;
            src.Dts305data.T_vlnb = tb_Vlnb.Text;
            src.Dts305data.T_vlnc = tb_Vlnc.Text;

            src.Dts305data.T_ia = tb_Ia.Text;
            src.Dts305data.T_ib = tb_Ib.Text;
            src.Dts305data.T_ic = tb_Ic.Text;

            src.Dts305data.T_frqa = tb_Frqa.Text;
            src.Dts305data.T_frqb = tb_Frqb.Text;
            src.Dts305data.T_frqc = tb_Frqc.Text;

            src.Dts305data.T_pa = tb_Pa.Text;
            src.Dts305data.T_pb = tb_Pb.Text;
            src.Dts305data.T_pc = tb_Pc.Text;

            src.Dts305data.T_qa = tb_Qa.Text;
            src.Dts305data.T_qb = tb_Qb.Text;
            src.Dts305data.T_qc = tb_Qc.Text;

            src.Dts305data.T_v7758a = tb_Vrawa.Text;
            src.Dts305data.T_v7758b = tb_Vrawb.Text;
            src.Dts305data.T_v7758c = tb_Vrawc.Text;

            src.Dts305data.T_i7758a = tb_Irawa.Text;
            src.Dts305data.T_i7758b = tb_Irawb.Text;
            src.Dts305data.T_i7758c = tb_Irawc.Text;

            src.Dts305data.T_p7758a = tb_Prawa.Text;
            src.Dts305data.T_p7758b = tb_Prawb.Text;
            src.Dts305data.T_p7758c = tb_Prawc.Text;

            src.Dts305data.T_q7758a = tb_Qrawa.Text;
            src.Dts305data.T_q7758b = tb_Qrawb.Text;
            src.Dts305data.T_q7758c = tb_Qrawc.Text;

            src.Dts305data.T_p7758a = tb_Prawa.Text;
            src.Dts305data.T_p7758b = tb_Prawb.Text;

            src.Dts305data.T_zxCounta = tb_zxcounta.Text;
            src.Dts305data.T_zxCountb = tb_zxcountb.Text;
            src.Dts305data.T_zxCountc = tb_zxcountc.Text;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Values are written back before closing. Cancel skips this step, so the source stays
            // unchanged.
            this.GetValues();
            this.Close();
        }

        private void btn_Low_Click(object sender, EventArgs e)
        {
            // Low preset with small current and power counts. Through calcfromraw, prawa 125
            // becomes 125 / 50.0 = 2.5, and 100 zero crossings become 50.
            vrawa = 16777015; vrawb = 16744389; vrawc = 16673329;
            irawa = 378403; irawb = 380525; irawc = 382828;
            zxcnta = 100; zxcntb = 100; zxcntc = 100;
            prawa = 125; prawb = 124; prawc = 126;
            qrawa = 0; qrawb = 0; qrawc = 0;
            this.calcfromraw();
            this.settextboxes();
        }

        private void calcfromraw()
        {
            // A long multiplied by a double gives a double, so the product is not limited to long
            // range and the division keeps fractions. For example, a raw count of half vfsraw
            // gives half of vfs.
            vlna = ((vrawa * vfs) / vfsraw);
            vlnb = ((vrawb * vfs) / vfsraw);
            vlnc = ((vrawc * vfs) / vfsraw);
            ia = ((irawa * ifs) / ifsraw);
            ib = ((irawb * ifs) / ifsraw);
            ic = ((irawc * ifs) / ifsraw);
            // Both active and reactive power raw counts are divided by 50.0.
            pa = prawa / 50.0;
            pb = prawb / 50.0;
            pc = prawc / 50.0;
            qa = qrawa / 50.0;
            qb = qrawb / 50.0;
            qc = qrawc / 50.0;
            // Zero-crossing counts are halved, so 100 becomes a frequency value of 50.
            fa = zxcnta / 2.0;
            fb = zxcntb / 2.0;
            fc = zxcntc / 2.0;
            
        }

        /// <summary>
        /// Uses the default double.ToString, so the decimal separator shown in the boxes follows
        /// the current culture.
        /// </summary>
        private void settextboxes()
        {
            tb_Vlna.Text = vlna.ToString();
            tb_Vlnb.Text = vlnb.ToString();
            tb_Vlnc.Text = vlnc.ToString();

            tb_Ia.Text = ia.ToString();
            tb_Ib.Text = ib.ToString();
            tb_Ic.Text = ic.ToString();

            tb_Frqa.Text = fa.ToString();
            tb_Frqb.Text = fb.ToString();
            tb_Frqc.Text = fc.ToString();

            tb_Pa.Text = pa.ToString();
            tb_Pb.Text = pb.ToString();
            tb_Pc.Text = pc.ToString();

            tb_Qa.Text = qa.ToString();
            tb_Qb.Text = qb.ToString();
            tb_Qc.Text = qc.ToString();

            tb_Vrawa.Text = vrawa.ToString();
            tb_Vrawb.Text = vrawb.ToString();
            tb_Vrawc.Text = vrawc.ToString();

            tb_Irawa.Text = irawa.ToString();
            tb_Irawb.Text = irawb.ToString();
            tb_Irawc.Text = irawc.ToString();

            tb_Prawa.Text = prawa.ToString();
            tb_Prawb.Text = prawb.ToString();
            tb_Prawc.Text = prawc.ToString();

            tb_Qrawa.Text = qrawa.ToString();
            tb_Qrawb.Text = qrawb.ToString();
            tb_Qrawc.Text = qrawc.ToString();

            tb_zxcounta.Text = zxcnta.ToString();
            tb_zxcountb.Text = zxcntb.ToString();
            tb_zxcountc.Text = zxcntc.ToString();
        }

        private void btn_High_Click(object sender, EventArgs e)
        {
            // High preset with large voltage and current counts. prawa 27155 scales to 543.1, and
            // reactive power stays zero.
            vrawa = 58416857; vrawb = 58252834; vrawc = 58292265;
            irawa = 125395827; irawb = 125459101; irawc = 125481552;
            zxcnta = 100; zxcntb = 100; zxcntc = 100;
            prawa = 27155; prawb = 27091; prawc = 27128;
            qrawa = 0; qrawb = 0; qrawc = 0;
            this.calcfromraw();
            this.settextboxes();
        }

        private void btn_PF90_Click(object sender, EventArgs e)
        {
            // Active power counts are zero, and the High preset's power counts move to reactive
            // power, so qa scales to 543.1.
            vrawa = 58416932; vrawb = 58252876; vrawc = 58292342;
            irawa = 125395760; irawb = 125459202; irawc = 125481386;
            zxcnta = 100; zxcntb = 100; zxcntc = 100;
            prawa = 0; prawb = 0; prawc = 0;
            qrawa = 27155; qrawb = 27091; qrawc = 27128;
            this.calcfromraw();
            this.settextboxes();
        }

        private void btn_PF60_Click(object sender, EventArgs e)
        {
            // Active and reactive counts are equal on each phase, so 13707 gives 274.14 for both
            // pa and qa.
            vrawa = 58416769; vrawb = 58252901; vrawc = 58292457;
            irawa = 125395954; irawb = 125458902; irawc = 125481393;
            zxcnta = 100; zxcntb = 100; zxcntc = 100;
            prawa = 13707; prawb = 13679; prawc = 13667;
            qrawa = 13707; qrawb = 13679; qrawc = 13667;
            this.calcfromraw();
            this.settextboxes();
        }
    }
}
