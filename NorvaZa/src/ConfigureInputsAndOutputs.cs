/*
 * Lets the user view and edit the function assigned to each of ten I/O channels (0–5 and 8–11) of
 * a DTS305Data device. Assigning Dts305 and Tags fills the IOConfigDisplay rows and records in
 * iofunctionref which slot of dts305.Functions belongs to each channel. An Edit button goes
 * through selectForEdit, which opens either the digital-input panel or the output panel depending
 * on the channel's Config bits. On the output panel, the quantity selector's TagChanged event
 * picks the scaling, power-factor, threshold or pulse editor. The Set button stores the edited
 * block in both the display and dts305.Functions, then writes it to the device. editIOConf and
 * editChannel carry the selected channel from Edit to Set, so Set depends on an earlier Edit.
 */
using System;
using System.Windows.Forms;

namespace NorvaZa
{
    public partial class ConfigureInputsAndOutputs : UserControl
    {
        /// <summary>
        /// Row currently being edited. SetButtonClickHandler writes the new function block into it.
        /// While it is null, quantitySelect1_TagChanged makes no changes.
        /// </summary>
        IOConfigDisplay editIOConf;
        /// <summary>
        /// Channel number (0–5 or 8–11) of the row being edited. It indexes iofunctionref when Set
        /// is pressed.
        /// </summary>
        Int32 editChannel;
        /// <summary>
        /// Device data whose IOM_Type and Functions arrays drive every row. The Set path writes its
        /// Functions entries in place.
        /// </summary>
        DTS305Data dts305 = null;
        DTS305TagList tags = null;

        /// <summary>
        /// Maps a channel number (0–15) to its index in dts305.Functions. A value of -1 means the
        /// channel has no function slot yet. TryGetFunction uses Array.IndexOf on this array to
        /// tell whether a slot is already claimed by any channel.
        /// </summary>
        int[] iofunctionref = new int[16];

        /// <summary>
        /// Getter returns the stored object; the setter goes through setdts305, so assigning it
        /// also refreshes every row.
        /// </summary>
        public DTS305Data Dts305
        {
            get
            {
                return dts305;
            }
            set
            {
                setdts305(value);
            }
        }

        /// <summary>
        /// Setting this pushes the same tag list to all ten displays through settags.
        /// </summary>
        public DTS305TagList Tags
        {
            get
            {
                return tags;
            }
            set
            {
                settags(value);
            }
        }

        public ConfigureInputsAndOutputs()
        {
            InitializeComponent();
            // Every entry must start at -1 because the int default of 0 would look like a claim on
            // Functions slot 0. A claim on slot 0 would stop TryGetFunction from ever handing that
            // slot out.
            for (int i = 0; i < iofunctionref.Length; i++)
            {
                iofunctionref[i] = -1;
            }
        }

        /// <summary>
        /// TagChanged is wired here in Load rather than in the designer. Until Load runs, changing
        /// the quantity does not switch editors.
        /// </summary>
        private void ConfigureOutputs_Load(object sender, EventArgs e)
        {
            quantitySelect1.TagChanged += new System.EventHandler<QuantitySelectEventArgs>(quantitySelect1_TagChanged); 
        }
        /// <summary>
        /// Every sub-editor is hidden first, so at most one of them ends up visible after the tag
        /// change.
        /// </summary>
        void quantitySelect1_TagChanged(object sender, QuantitySelectEventArgs e)
        {
            linearScale1.Visible = false;
            thresholdFunctionEditUserControl.Visible = false;
            pulseBlockEdit1.Visible = false;
            pfScaleEdit1.Visible = false;
            
            // A null tag clears the channel. Its function gets Reg32 -1, type None and channel 0,
            // and a new IOFuncBlk is attached first if the row had none. No editor is shown.
            if (e.Tag == null)
            {
                IOFuncBlk funcblock = new IOFuncBlk();
                if (editIOConf != null)
                {
                    if (editIOConf.Function == null)
                    {
                        editIOConf.Function = funcblock;
                    }
                    editIOConf.Function.Reg32 = -1;
                    editIOConf.Function.FunctionType = IOFuncBlk.IOFunctionBlkType.None;
                    editIOConf.Function.IOChannel = 0;
                }
                return;
            }
            else
            {
                // quantitySelect1.Func is set in EditOutputConfiguration. This branch changes that
                // block's type and qualifier and then rebuilds the matching editor from
                // editIOConf.
                if (editIOConf != null && quantitySelect1.Func != null)
                {
                    FactoryIOConfiguration fioc = new FactoryIOConfiguration();
                    fioc.Value = editIOConf.Config;
                    // If bit 16 of the factory Type is set, the channel is handled as analog; with
                    // bit 16 clear, bit 32 is checked next for digital. If both bits are set, the
                    // analog branch wins because of the else-if. In either branch, a set bit 8
                    // means no editor is opened.
                    if ((fioc.Type & 16) == 16)
                    {
                        if ((fioc.Type & 8) != 8)
                        {
                            // The tag's text decides between the power-factor editor and the plain
                            // linear scale editor.
                            if (e.Tag.ToString().Contains("Power Factor : DTS"))
                            {
                                quantitySelect1.Func.FunctionType = IOFuncBlk.IOFunctionBlkType.Analog;
                                quantitySelect1.Func.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PowerFactorOutput;
                                setPF(editIOConf);
                            }
                            else
                            {
                                quantitySelect1.Func.FunctionType = IOFuncBlk.IOFunctionBlkType.Analog;
                                quantitySelect1.Func.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ScaledOutput;
                                setScaling(editIOConf);
                            }
                        }
                    }
                    else if ((fioc.Type & 32) == 32)
                    {
                        if ((fioc.Type & 8) != 8)
                        {

                            linearScale1.Visible = false;
                            quantitySelect1.Func.FunctionType = IOFuncBlk.IOFunctionBlkType.Digital;
                            // A tag in the "Counter" subgroup selects the pulse editor; any other
                            // digital tag selects the threshold editor.
                            if (e.Tag.subgroup == "Counter")
                            {
                                thresholdFunctionEditUserControl.Visible = false;
                                quantitySelect1.Func.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.PulseOutput;
                                setPulse(editIOConf);
                            }
                            else
                            {
                                pulseBlockEdit1.Visible = false;
                                quantitySelect1.Func.FunctionQualifier = IOFuncBlk.IOFunctionBlkQualifier.ThresholdOutput;
                                setThreshold(editIOConf);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Copies each row's factory Config from IOM_Type. Indexes 0–5 feed rows 1–6 and indexes
        /// 8–11 feed rows A–D, so indexes 6 and 7 are never read. It also hides the Edit button of
        /// every row whose type is 0. This method only ever hides buttons, so a button hidden once
        /// stays hidden even if a later call finds a nonzero type.
        /// </summary>
        private void setdts305(DTS305Data value)
        {
            dts305 = value;

            ioConfigDisplay1.Config = dts305.IOM_Type[0];
            ioConfigDisplay2.Config = dts305.IOM_Type[1];
            ioConfigDisplay3.Config = dts305.IOM_Type[2];
            ioConfigDisplay4.Config = dts305.IOM_Type[3];
            ioConfigDisplay5.Config = dts305.IOM_Type[4];
            ioConfigDisplay6.Config = dts305.IOM_Type[5];
            ioConfigDisplayA.Config = dts305.IOM_Type[8];
            ioConfigDisplayB.Config = dts305.IOM_Type[9];
            ioConfigDisplayC.Config = dts305.IOM_Type[10];
            ioConfigDisplayD.Config = dts305.IOM_Type[11];
            if (dts305.IOM_Type[0] == 0)
            {
                btn_Edit1.Visible = false;
            }
            if (dts305.IOM_Type[1] == 0)
            {
                btn_Edit2.Visible = false;
            }
            if (dts305.IOM_Type[2] == 0)
            {
                btn_Edit3.Visible = false;
            }
            if (dts305.IOM_Type[3] == 0)
            {
                btn_Edit4.Visible = false;
            }
            if (dts305.IOM_Type[4] == 0)
            {
                btn_Edit5.Visible = false;
            }
            if (dts305.IOM_Type[5] == 0)
            {
                btn_Edit6.Visible = false;
            }
            if (dts305.IOM_Type[8] == 0)
            {
                btn_EditA.Visible = false;
            }
            if (dts305.IOM_Type[9] == 0)
            {
                btn_EditB.Visible = false;
            }
            if (dts305.IOM_Type[10] == 0)
            {
                btn_EditC.Visible = false;
            }
            if (dts305.IOM_Type[11] == 0)
            {
                btn_EditD.Visible = false;
            }
            // Each function block whose Function value has any of bits 16 or 32 set (mask 48) is
            // attached to the row named by its IOChannel, and its array index is recorded in
            // iofunctionref. Entries are not reset to -1 first, so earlier claims survive a
            // refresh. If two blocks name the same channel, the later index wins.
            for (int i = 0; i < dts305.Functions.Length; i++)
            {
                if ((dts305.Functions[i].Function & 48) != 0)
                {
                    switch (dts305.Functions[i].IOChannel)
                    {
                        case 0:
                            ioConfigDisplay1.Function = dts305.Functions[i];
                            iofunctionref[0] = i;
                            break;
                        case 1:
                            ioConfigDisplay2.Function = dts305.Functions[i];
                            iofunctionref[1] = i;
                            break;
                        case 2:
                            ioConfigDisplay3.Function = dts305.Functions[i];
                            iofunctionref[2] = i;
                            break;
                        case 3:
                            ioConfigDisplay4.Function = dts305.Functions[i];
                            iofunctionref[3] = i;
                            break;
                        case 4:
                            ioConfigDisplay5.Function = dts305.Functions[i];
                            iofunctionref[4] = i;
                            break;
                        case 5:
                            ioConfigDisplay6.Function = dts305.Functions[i];
                            iofunctionref[5] = i;
                            break;
                        // Channels 6, 7 and 12–15 have no row, so blocks assigned to them are
                        // neither displayed nor recorded.
                        case 6:
                            break;
                        case 7:
                            break;
                        case 8:
                            ioConfigDisplayA.Function = dts305.Functions[i];
                            iofunctionref[8] = i;
                            break;
                        case 9:
                            ioConfigDisplayB.Function = dts305.Functions[i];
                            iofunctionref[9] = i;
                            break;
                        case 10:
                            ioConfigDisplayC.Function = dts305.Functions[i];
                            iofunctionref[10] = i;
                            break;
                        case 11:
                            ioConfigDisplayD.Function = dts305.Functions[i];
                            iofunctionref[11] = i;
                            break;
                        case 12:
                            break;
                        case 13:
                            break;
                        case 14:
                            break;
                        case 15:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Stores the list and hands the same reference to every row, so all rows resolve tags
        /// against one list.
        /// </summary>
        private void settags(DTS305TagList value)
        {
            tags = value;
            ioConfigDisplay1.Tags = tags;
            ioConfigDisplay2.Tags = tags;
            ioConfigDisplay3.Tags = tags;
            ioConfigDisplay4.Tags = tags;
            ioConfigDisplay5.Tags = tags;
            ioConfigDisplay6.Tags = tags;
            ioConfigDisplayA.Tags = tags;
            ioConfigDisplayB.Tags = tags;
            ioConfigDisplayC.Tags = tags;
            ioConfigDisplayD.Tags = tags;
        }

        /// <summary>
        /// Clears the selection mark on all rows and hides both edit panels, every sub-editor and
        /// the output Set button before opening the chosen channel. This guarantees leftovers from
        /// a previous edit never show. A channel outside the listed cases leaves everything hidden.
        /// </summary>
        private void selectForEdit(Int32 channel)
        {
            ioConfigDisplay1.Selected = false;
            ioConfigDisplay2.Selected = false;
            ioConfigDisplay3.Selected = false;
            ioConfigDisplay4.Selected = false;
            ioConfigDisplay5.Selected = false;
            ioConfigDisplay6.Selected = false;
            ioConfigDisplayA.Selected = false;
            ioConfigDisplayB.Selected = false;
            ioConfigDisplayC.Selected = false;
            ioConfigDisplayD.Selected = false;
            outputEditGroupBox.Visible = false;
            digitalInputEditGroupBox.Visible = false;
            quantitySelect1.Visible = false;
            linearScale1.Visible = false;
            thresholdFunctionEditUserControl.Visible = false;
            pulseBlockEdit1.Visible = false;
            pfScaleEdit1.Visible = false;
            OutputEditSetButton.Visible = false;
            switch (channel)
            {
                case 0:
                    editIOConfiguration(ioConfigDisplay1, channel);
                    break;
                case 1:
                    editIOConfiguration(ioConfigDisplay2, channel);
                    break;
                case 2:
                    editIOConfiguration(ioConfigDisplay3, channel);
                    break;
                case 3:
                    editIOConfiguration(ioConfigDisplay4, channel);
                    break;
                case 4:
                    editIOConfiguration(ioConfigDisplay5, channel);
                    break;
                case 5:
                    editIOConfiguration(ioConfigDisplay6, channel);
                    break;
                case 8:
                    editIOConfiguration(ioConfigDisplayA, channel);
                    break;
                case 9:
                    editIOConfiguration(ioConfigDisplayB, channel);
                    break;
                case 10:
                    editIOConfiguration(ioConfigDisplayC, channel);
                    break;
                case 11:
                    editIOConfiguration(ioConfigDisplayD, channel);
                    break;
            }
        }

        /// <summary>
        /// testCode 40 needs both bits 8 and 32 in the top byte of Config. For example, Config
        /// 0x28000000 has top byte 0x28 = 40, so it opens the digital-input editor. Config
        /// 0x20000000 gives 32 &amp; 40 = 32, which is not 40, so it opens the output editor.
        /// </summary>
        private void editIOConfiguration(IOConfigDisplay iocd, Int32 channel)
        {
            byte testCode = 40;
            if (((iocd.Config >> 24) & testCode) == testCode)
                EditDigitalInputConfiguration(iocd, channel);
            else
                EditOutputConfiguration(iocd, channel);
        }

        /// <summary>
        /// The panel is shown before any function is known. If TryGetFunction finds no free slot,
        /// the panel stays open with no block loaded, but editIOConf and editChannel are still set
        /// for the Set button.
        /// </summary>
        private void EditDigitalInputConfiguration(IOConfigDisplay iocd, Int32 channel)
        {
            digitalInputEditGroupBox.Visible = true;
            iocd.Selected = true;

            if (iocd.Function == null)
            {
                iocd.Function = TryGetFunction(channel);
            }

            editIOConf = iocd;
            editChannel = channel;

            if (iocd.Function != null)
                setDigitalInput(iocd);
        }

        /// <summary>
        /// editIOConf is cleared before the selector's Func, Tags and Config are assigned. Any
        /// TagChanged raised during these assignments therefore finds editIOConf null and changes
        /// nothing.
        /// </summary>
        private void EditOutputConfiguration(IOConfigDisplay iocd, Int32 channel)
        {
            FactoryIOConfiguration fioc = new FactoryIOConfiguration();

            editIOConf = null;
            outputEditGroupBox.Visible = true;
            quantitySelect1.Visible = true;
            quantitySelect1.Func = null;
            quantitySelect1.Tags = tags;

            fioc.Value = iocd.Config;
            quantitySelect1.Config = iocd.Config;
            iocd.Selected = true;

            // A row with no function is given a free slot from the device. That slot is claimed in
            // iofunctionref right away, even if the user never presses Set.
            if (iocd.Function == null)
            {
                iocd.Function = TryGetFunction(channel);
            }
            editIOConf = iocd;
            editChannel = channel;
            if (iocd.Function != null)
            {
                quantitySelect1.Func = iocd.Function;
                // Scaled and power-factor qualifiers open their analog editors without checking
                // FunctionType. Threshold and pulse qualifiers are honoured only when FunctionType
                // is Digital. Any other combination leaves only the quantity selector visible.
                if (iocd.Function.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.ScaledOutput
                    || iocd.Function.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.PowerFactorOutput)
                {
                    if (iocd.Function.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.PowerFactorOutput)
                    {
                        setPF(iocd);
                    }
                    else
                    {
                        setScaling(iocd);
                    }
                }
                else
                {
                    if (iocd.Function.FunctionType == IOFuncBlk.IOFunctionBlkType.Digital)
                    {
                        if (iocd.Function.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.ThresholdOutput)
                        {
                            setThreshold(iocd);
                        }
                        else if (iocd.Function.FunctionQualifier == IOFuncBlk.IOFunctionBlkQualifier.PulseOutput)
                        {
                            setPulse(iocd);
                        }
                    }
                }
                //close of if outputFunction != null
            }
            // Config is assigned again after Func has been set, so the selector holds both the
            // final function and the channel's Config.
            quantitySelect1.Config = iocd.Config;
        }

        /// <summary>
        /// Prefers the slot whose index equals the channel, provided its type is None and no
        /// channel has claimed it. For example, channel 3 takes Functions[3] if that slot is free.
        /// Otherwise it takes the first free slot in array order. The chosen block's IOChannel is
        /// stamped with the channel, and the claim is recorded in iofunctionref[channel]. If
        /// nothing is found, a message box is shown and null is returned.
        /// </summary>
        private IOFuncBlk TryGetFunction(Int32 channel)
        {
            IOFuncBlk funcBlk=null;
            if (dts305.Functions[channel].FunctionType == IOFuncBlk.IOFunctionBlkType.None
                && Array.IndexOf(iofunctionref, channel) == -1)
            {
                dts305.Functions[channel].IOChannel = (byte)(channel);
                funcBlk = dts305.Functions[channel];
                iofunctionref[channel] = channel;
            }

            if (funcBlk == null)
            {
                for (int i = 0; i < dts305.Functions.Length; i++)
                {
                    if (dts305.Functions[i].FunctionType == IOFuncBlk.IOFunctionBlkType.None
                        && Array.IndexOf(iofunctionref, i) == -1)
                    {
                        dts305.Functions[i].IOChannel = (byte)channel;
                        funcBlk = dts305.Functions[i];
                        iofunctionref[channel] = i;
                        break;
                    }
                }
            }

            if (funcBlk == null)
            {
                MessageBox.Show("No available functions available in device");
            }

            return funcBlk;
        }

        /// <summary>
        /// Wraps the row's function in a DigitalInputBlk and gives it to the digital-input editor.
        /// That editor's block is what the Set handler later stores.
        /// </summary>
        private void setDigitalInput(IOConfigDisplay iocd)
        {
            DigitalInputBlk digInBlk = new DigitalInputBlk(iocd.Function);
            digitalInputFunctionEditUserControl.DigitalInputBlk = digInBlk;
            digitalInputFunctionEditUserControl.Visible = true;
        }

        /// <summary>
        /// Builds a PFBlk from the row's function and the tag matching its Reg32. This looks the
        /// tag up in the control's own tag list, whereas setThreshold and setPulse use dts305.Tags.
        /// The editor is filled and shown only when Type bit 8 is clear. If bit 16 is also clear,
        /// the option lists keep whatever they held before.
        /// </summary>
        private void setPF(IOConfigDisplay iocd)
        {
            FactoryIOConfiguration fioc = new FactoryIOConfiguration(iocd.Config);
            PFBlk pfBlk = new PFBlk();
            DTS305Tag tag = new DTS305Tag();
            OutputEditSetButton.Visible = true;

            pfBlk.CopyFrom(iocd.Function);
            tags.TryGetValue(pfBlk.Reg32, out tag);
            pfBlk.SetAttributes(tag, dts305);

            // Both branches of the bit 2 test fill the lists the same way, so only bit 1 changes
            // the result.
            if ((fioc.Type & 8) != 8)
            {
                if ((fioc.Type & 16) == 16)
                {
                    if ((fioc.Type & 2) == 2)
                    {
                        // With bit 1 set, the options run from zero up to full range: Range 10 and
                        // RangeMultiplier 1 give {0, 5, 10}. With bit 1 clear, the list is
                        // symmetric: {-10, -5, 0, 5, 10}.
                        if ((fioc.Type & 1) == 1)
                        {
                            double[] pf_output = new double[3];
                            pfBlk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            pf_output[0] = 0;
                            pf_output[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[1] = pf_output[2] / 2;
                            pfScaleEdit1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[3];
                            pf_outputHigh[0] = 0;
                            pf_outputHigh[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[1] = pf_outputHigh[2] / 2;
                            pfScaleEdit1.OutputHighOptionList = pf_outputHigh;
                        }
                        else
                        {
                            pfBlk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[5];
                            pf_output[2] = 0;
                            pf_output[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[3] = pf_output[4] / 2;
                            pf_output[0] = -pf_output[4];
                            pf_output[1] = -pf_output[3];
                            pfScaleEdit1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[5];
                            pf_outputHigh[2] = 0;
                            pf_outputHigh[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[3] = pf_outputHigh[4] / 2;
                            pf_outputHigh[0] = -pf_output[4];
                            pf_outputHigh[1] = -pf_output[3];
                            pfScaleEdit1.OutputHighOptionList = pf_outputHigh;
                        }
                    }
                    else
                    {
                        if ((fioc.Type & 1) == 1)
                        {
                            pfBlk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[3];
                            pf_output[0] = 0;
                            pf_output[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[1] = pf_output[2] / 2;
                            pfScaleEdit1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[3];
                            pf_outputHigh[0] = 0;
                            pf_outputHigh[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[1] = pf_outputHigh[2] / 2;
                            pfScaleEdit1.OutputHighOptionList = pf_outputHigh;

                        }
                        else
                        {
                            pfBlk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[5];
                            pf_output[2] = 0;
                            pf_output[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[3] = pf_output[4] / 2;
                            pf_output[0] = -pf_output[4];
                            pf_output[1] = -pf_output[3];
                            pfScaleEdit1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[5];
                            pf_outputHigh[2] = 0;
                            pf_outputHigh[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[3] = pf_outputHigh[4] / 2;
                            pf_outputHigh[0] = -pf_output[4];
                            pf_outputHigh[1] = -pf_output[3];
                            pfScaleEdit1.OutputHighOptionList = pf_outputHigh;
                        }
                    }
                }
                // The end-function names are taken from the row's function as text, so the editor
                // starts from the stored high and low behaviour.
                pfScaleEdit1.PFblk = pfBlk;
                pfScaleEdit1.OutputHighEndFunction = iocd.Function.AnalogHighEndFunction.ToString();
                pfScaleEdit1.OutputLowEndFunction = iocd.Function.AnalogLowEndFunction.ToString();
                pfScaleEdit1.Visible = true;
            }
        }

        /// <summary>
        /// Like setPF, but it fills the linear scale editor. It always sets format "0.000" and sets
        /// output units to "V" when Type bit 2 is set and "mA" otherwise. The editor and the Set
        /// button are made visible before the bit tests. ScaleBlock is assigned only when bit 8 is
        /// clear.
        /// </summary>
        private void setScaling(IOConfigDisplay iocd)
        {
            FactoryIOConfiguration fioc = new FactoryIOConfiguration(iocd.Config);
            ScaleBlk sclblk = new ScaleBlk();
            DTS305Tag tag = new DTS305Tag();
            linearScale1.Visible = true;
            OutputEditSetButton.Visible = true;

            sclblk.CopyFrom(iocd.Function);
            tags.TryGetValue(sclblk.Reg32, out tag);
            sclblk.SetAttributes(tag, dts305);

            if ((fioc.Type & 8) != 8)
            {
                if ((fioc.Type & 16) == 16)
                {
                    if ((fioc.Type & 2) == 2)
                    {
                        // Bit 1 picks the option list: {0, R/2, R} when set, or {-R, -R/2, 0, R/2,
                        // R} when clear, where R is Range times RangeMultiplier. For example, R =
                        // 20 gives {0, 10, 20} or {-20, -10, 0, 10, 20}.
                        if ((fioc.Type & 1) == 1)
                        {
                            double[] pf_output = new double[3];
                            sclblk.OutputFormatStr = "0.000";
                            sclblk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            pf_output[0] = 0;
                            pf_output[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[1] = pf_output[2] / 2;
                            linearScale1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[3];
                            pf_outputHigh[0] = 0;
                            pf_outputHigh[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[1] = pf_outputHigh[2] / 2;
                            linearScale1.OutputHighOptionList = pf_outputHigh;
                            linearScale1.OutputUnits = "V";
                        }
                        else
                        {
                            sclblk.OutputFormatStr = "0.000";
                            sclblk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[5];
                            pf_output[2] = 0;
                            pf_output[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[3] = pf_output[4] / 2;
                            pf_output[0] = -pf_output[4];
                            pf_output[1] = -pf_output[3];
                            linearScale1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[5];
                            pf_outputHigh[2] = 0;
                            pf_outputHigh[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[3] = pf_outputHigh[4] / 2;
                            pf_outputHigh[0] = -pf_output[4];
                            pf_outputHigh[1] = -pf_output[3];
                            linearScale1.OutputHighOptionList = pf_outputHigh;
                            linearScale1.OutputUnits = "V";
                        }
                    }
                    else
                    {
                        if ((fioc.Type & 1) == 1)
                        {
                            sclblk.OutputFormatStr = "0.000";
                            sclblk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[3];
                            pf_output[0] = 0;
                            pf_output[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[1] = pf_output[2] / 2;
                            linearScale1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[3];
                            pf_outputHigh[0] = 0;
                            pf_outputHigh[2] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[1] = pf_outputHigh[2] / 2;
                            linearScale1.OutputHighOptionList = pf_outputHigh;
                            linearScale1.OutputUnits = "mA";
                        }
                        else
                        {
                            sclblk.OutputFormatStr = "0.000";
                            sclblk.OutputMultiplier = fioc.Range / fioc.OutputMultiplier;
                            double[] pf_output = new double[5];
                            pf_output[2] = 0;
                            pf_output[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_output[3] = pf_output[4] / 2;
                            pf_output[0] = -pf_output[4];
                            pf_output[1] = -pf_output[3];
                            linearScale1.OutputLowOptionList = pf_output;
                            double[] pf_outputHigh = new double[5];
                            pf_outputHigh[2] = 0;
                            pf_outputHigh[4] = Convert.ToDouble(fioc.Range) * fioc.RangeMultiplier;
                            pf_outputHigh[3] = pf_outputHigh[4] / 2;
                            pf_outputHigh[0] = -pf_output[4];
                            pf_outputHigh[1] = -pf_output[3];
                            linearScale1.OutputHighOptionList = pf_outputHigh;
                            linearScale1.OutputUnits = "mA";
                        }
                    }
                }
                linearScale1.ScaleBlock = sclblk;
                linearScale1.OutputHighEndFunction = iocd.Function.AnalogHighEndFunction.ToString();
                linearScale1.OutputLowEndFunction = iocd.Function.AnalogLowEndFunction.ToString();
            }
        }

        /// <summary>
        /// Copies the function and its tag attributes only when Reg32 is found in dts305.Tags.
        /// Otherwise the editors receive a new, default ThresholdBlk.
        /// </summary>
        private void setThreshold(IOConfigDisplay iocd)
        {
            FactoryIOConfiguration fioc = new FactoryIOConfiguration(iocd.Config);
            ThresholdBlk thresBlk;
            DTS305Tag tag =new DTS305Tag();

            bool found = dts305.Tags.TryGetValue(iocd.Function.Reg32, out tag);
            thresBlk = new ThresholdBlk();
            if (found)
            {
                thresBlk.CopyFrom(iocd.Function);
                thresBlk.SetAttributes(tag,dts305);
            }
            else
            {
                fioc.Value = iocd.Config;
            }
            // The block is given to thresholdBlockEdit1 with delay multiplier 0.001 and format
            // "0.000". The same object then has those changed to 1 and "0" before it goes to the
            // function editor, which is the editor that is shown and read on Set.
            thresholdBlockEdit1.DelayUnits = "S";
            thresBlk.DelayMultiplier = 0.001;
            thresBlk.DelayFormatStr = "0.000";
            thresholdBlockEdit1.ThresholdBlock = thresBlk;
            thresBlk.DelayMultiplier = 1;
            thresBlk.DelayFormatStr = "0";
            thresholdFunctionEditUserControl.ThresholdBlock = thresBlk;
            thresholdFunctionEditUserControl.Visible = true;
            OutputEditSetButton.Visible = true;
        }

        /// <summary>
        /// Works like setThreshold. It uses dts305.Tags to decide whether to copy the function or
        /// start from a default PulseBlk, and it shows intervals in "S" with multiplier 1 and an
        /// empty format string.
        /// </summary>
        private void setPulse(IOConfigDisplay iocd)
        {
            FactoryIOConfiguration fioc = new FactoryIOConfiguration(iocd.Config);
            DTS305Tag tag = new DTS305Tag();
            PulseBlk pulseBlk;

            bool found = dts305.Tags.TryGetValue(iocd.Function.Reg32, out tag);
            pulseBlk = new PulseBlk();
            if (found)
            {
                pulseBlk.CopyFrom(iocd.Function);
                pulseBlk.SetAttributes(tag, dts305);
            }
            else
            {
                fioc.Value = iocd.Config;
            }
            pulseBlockEdit1.IntervalUnits = "S";
            pulseBlk.IntervalMultiplier = 1;
            pulseBlk.IntervalFormatStr = "";
            pulseBlockEdit1.PulseBlock = pulseBlk;
            pulseBlockEdit1.Visible = true;
            OutputEditSetButton.Visible = true;
        }

        /// <summary>
        /// All ten Edit buttons share this handler. Rows 1–6 map to channels 0–5 and rows A–D to
        /// channels 8–11, the same indexes setdts305 reads from IOM_Type.
        /// </summary>
        private void btn_Edit_Click(object sender, EventArgs e)
        {
            if (sender.Equals(btn_Edit1))
            {
                selectForEdit(0);
            }
            if (sender.Equals(btn_Edit2))
            {
                selectForEdit(1);
            }
            if (sender.Equals(btn_Edit3))
            {
                selectForEdit(2);
            }
            if (sender.Equals(btn_Edit4))
            {
                selectForEdit(3);
            }
            if (sender.Equals(btn_Edit5))
            {
                selectForEdit(4);
            }
            if (sender.Equals(btn_Edit6))
            {
                selectForEdit(5);
            }
            if (sender.Equals(btn_EditA))
            {
                selectForEdit(8);
            }
            if (sender.Equals(btn_EditB))
            {
                selectForEdit(9);
            }
            if (sender.Equals(btn_EditC))
            {
                selectForEdit(10);
            }
            if (sender.Equals(btn_EditD))
            {
                selectForEdit(11);
            }
        }

        /// <summary>
        /// Both Set buttons share one handler. It decides what to store by which group box is
        /// visible, not by which button was pressed.
        /// </summary>
        private void OutputEditSetButton_Click(object sender, EventArgs e)
        {
            SetButtonClickHandler(sender, e);
        }

        private void DigitalInputSetButton_Click(object sender, EventArgs e)
        {
            SetButtonClickHandler(sender, e);
        }

        /// <summary>
        /// Order matters here. A function slot is found first; if none exists, the click is dropped
        /// without a message. Then the visible editor's block is stamped with editChannel and
        /// stored both in editIOConf and in dts305.Functions. Only then is it written to the device
        /// and the panels closed.
        /// </summary>
        private void SetButtonClickHandler(object sender, EventArgs e)
        {
            bool replace = true;

            // Falls back to nextUnusedFunction when no slot was claimed during Edit. Its result is
            // stored in iofunctionref before being checked for -1.
            if (iofunctionref[editChannel] == -1)
                iofunctionref[editChannel] = nextUnusedFunction();
            if (iofunctionref[editChannel] == -1)
                return;

            if (outputEditGroupBox.Visible)
            {
                // The editor chosen is the first visible one in the order: scale, threshold,
                // pulse, power factor. This relies on selectForEdit and TagChanged leaving at most
                // one of them visible.
                if (linearScale1.Visible)
                {
                    linearScale1.ScaleBlock.IOChannel = (byte)editChannel;
                    editIOConf.Function = linearScale1.ScaleBlock;
                    dts305.Functions[iofunctionref[editChannel]] = linearScale1.ScaleBlock;
                }
                else if (thresholdFunctionEditUserControl.Visible)
                {
                    // If validation fails, replace stays false. Nothing is stored, nothing is
                    // written to the device, and the panel stays open for correction.
                    replace = thresholdFunctionEditUserControl.ValidateAndSetFunctionBlock();

                    if (replace)
                    {
                        thresholdFunctionEditUserControl.ThresholdBlock.IOChannel = (byte)editChannel;
                        editIOConf.Function = thresholdFunctionEditUserControl.ThresholdBlock;
                        dts305.Functions[iofunctionref[editChannel]] = thresholdFunctionEditUserControl.ThresholdBlock;
                    }
                }
                else if (pulseBlockEdit1.Visible)
                {
                    pulseBlockEdit1.PulseBlock.IOChannel = (byte)editChannel;
                    editIOConf.Function = pulseBlockEdit1.PulseBlock;
                    dts305.Functions[iofunctionref[editChannel]] = pulseBlockEdit1.PulseBlock;
                }
                else if (pfScaleEdit1.Visible)
                {
                    pfScaleEdit1.PFblk.IOChannel = (byte)editChannel;
                    editIOConf.Function = pfScaleEdit1.PFblk;
                    dts305.Functions[iofunctionref[editChannel]] = pfScaleEdit1.PFblk;
                }
                else
                {
                    // With no editor visible, for example after a null tag, the channel's slot is
                    // overwritten with a blank block of type None, which is then written to the
                    // device.
                    IOFuncBlk unInitFunc = new IOFuncBlk();
                    unInitFunc.FunctionType = IOFuncBlk.IOFunctionBlkType.None;
                    editIOConf.Function = unInitFunc;
                    dts305.Functions[iofunctionref[editChannel]] = unInitFunc;
                }
            }
            else if (digitalInputEditGroupBox.Visible)
            {
                replace = digitalInputFunctionEditUserControl.ValidateAndSetFunctionBlock();

                if (replace)
                {
                    digitalInputFunctionEditUserControl.DigitalInputBlk.IOChannel = (byte)editChannel;
                    editIOConf.Function = digitalInputFunctionEditUserControl.DigitalInputBlk;
                    dts305.Functions[iofunctionref[editChannel]] = digitalInputFunctionEditUserControl.DigitalInputBlk;
                }
            }
            else
            {
                IOFuncBlk unInitFunc = new IOFuncBlk();
                unInitFunc.FunctionType = IOFuncBlk.IOFunctionBlkType.None;
                editIOConf.Function = unInitFunc;
                dts305.Functions[iofunctionref[editChannel]] = unInitFunc;
            }
            // Only the slot index recorded for this channel is written. The panels are closed and
            // the row's selection is cleared only after a successful store.
            if (replace)
            {
                dts305.writeFunction(iofunctionref[editChannel]);
                outputEditGroupBox.Visible = false;
                quantitySelect1.Visible = false;
                linearScale1.Visible = false;
                thresholdBlockEdit1.Visible = false;
                thresholdFunctionEditUserControl.Visible = false;
                pulseBlockEdit1.Visible = false;
                OutputEditSetButton.Visible = false;
                digitalInputEditGroupBox.Visible = false;
                editIOConf.Selected = false;
            }
        }

        /// <summary>
        /// Returns the first index whose Function value has neither bit 16 nor bit 32 set (mask
        /// 48). For example, values 0x10, 0x20, 0x00 give 2. It returns -1 when every slot is taken
        /// or no device data is set. It does not consult iofunctionref.
        /// </summary>
        private int nextUnusedFunction()
        {
            int nextFunction = -1;
            int ind = 0;
            if (dts305 != null)
            {
                while (ind < dts305.Functions.Length && (dts305.Functions[ind].Function & 48) != 0)
                {
                    ind++;
                }
                if (ind < dts305.Functions.Length)
                {
                    nextFunction = ind;
                }
            }
            return nextFunction;
        }

        /// <summary>
        /// Showing or hiding the control re-reads the device data, so rows reflect any changes made
        /// elsewhere.
        /// </summary>
        private void ConfigureOutputs_VisibleChanged(object sender, EventArgs e)
        {
            refreshDisplayedValues();
        }

        /// <summary>
        /// Copying ShowAsSecondaries into the check box raises CheckedChanged whenever the value
        /// differs, and that refreshes the rows as well.
        /// </summary>
        private void ConfigureOutputs_Enter(object sender, EventArgs e)
        {
            if (dts305 != null)
                chk_ValuesAsSecondaries.Checked = dts305.ShowAsSecondaries;
            refreshDisplayedValues();
        }

        /// <summary>
        /// Stores the user's choice on the device data, then enables the box only when the device
        /// reports it can use secondaries. Rows are then redrawn so values appear in the chosen
        /// form.
        /// </summary>
        private void chk_ValuesAsSecondaries_CheckedChanged(object sender, EventArgs e)
        {
            dts305.ShowAsSecondaries = chk_ValuesAsSecondaries.Checked;
            chk_ValuesAsSecondaries.Enabled = dts305.CanUseShowAsSecondaries;
            refreshDisplayedValues();
        }

        /// <summary>
        /// Recomputes the function attributes and then re-runs setdts305, so rows, Edit buttons and
        /// iofunctionref are rebuilt from current data. For one model ID the secondaries check box
        /// is hidden. Tags are reapplied so every row uses the current list.
        /// </summary>
        private void refreshDisplayedValues()
        {
            if (dts305 != null)
            {
                dts305.setFunctionAttributes();
                setdts305(dts305);
                if (dts305.DTSModel_ID2 == 0x44434D)
                {
                    chk_ValuesAsSecondaries.Visible = false;
                }
            }
            if (tags != null)
            {
                settags(tags);
            }
        }
    }
}
