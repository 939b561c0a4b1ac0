/*
 * Stands in for a three-phase AC/DC generator that an operator sets by hand. Each set request
 * opens a modal dialog showing the requested channel values together with the external gain
 * configuration. Activate must run before any set request, because it builds that gain
 * configuration from the configuration XML, and the field stays null until then. Choosing pause in
 * a set dialog ends the request with ManualTestPauseException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;




namespace DtsTest2
{
    public class ManualGenerator3PhaseClass : TestInstrumentClass, IAcGenerator3Phase, IDcGenerator3Phase, IOutputSwitchableGenerator
    {
        private TestInstrumentConfigurationExternalGain3PhaseClass ExternalGain3Phase;

        #region Object constructors
        // New instrument object constructor
        public ManualGenerator3PhaseClass(string name, string manufacturer, string modelName, string serialNumber, 
            string driverName, List<TestInstrumentAccreditationClass> accreditationList)
            : base
            (   name,
                "Manual AC/DC Generator 3-Phase",
                manufacturer,
                modelName,
                serialNumber,
                driverName,
                accreditationList 
            )
        {
        }


        // Constructor from Xml Node
        public ManualGenerator3PhaseClass(XElement instrumentXElement)
            : base(instrumentXElement)
        {
        }
        #endregion


        //==========================================================================
        public override void Activate(XElement configurationXElement)
        {
            ExternalGain3Phase = new TestInstrumentConfigurationExternalGain3PhaseClass(configurationXElement);
        }


        //==========================================================================
        // Deactivate this instrument
        public override void Deactivate()
        {
            // Nothing to do here.
        }


        //==========================================================================
        void IAcGenerator3Phase.SetParameters(uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC,
                                  double frequency)
        {
            // ShowDialog is modal, so the calling thread waits here until the operator closes the
            // dialog.
            var setDialog = new ManualAcGeneratorSetDialog(Name, channel, phaseA, phaseB, phaseC, frequency, ExternalGain3Phase);

            setDialog.ShowDialog();

            // The pause choice is reported by throwing, so the calling step does not continue as
            // if the output had been set.
            if (setDialog.PauseOptionSelected)
            {
                throw new ManualTestPauseException();
            }
        }


        //==========================================================================
        void IDcGenerator3Phase.SetParameters(uint channel, DcChannel phaseA, DcChannel phaseB, DcChannel phaseC)
        {
            var setDialog = new ManualDcGeneratorSetDialog(Name, channel, phaseA, phaseB, phaseC, ExternalGain3Phase);

            setDialog.ShowDialog();

            if (setDialog.PauseOptionSelected)
            {
                throw new ManualTestPauseException();
            }
        }


        //==========================================================================
        public void SetOutputOn(uint channel, Boolean outputOn)
        {
            // The operator switches the output and confirms in the dialog.
            var outputOnOffDialog = new ManualOutputSetDialog(Name, channel, outputOn);
            // Unlike the set dialogs, no pause choice is checked here, so closing this dialog
            // returns to the caller whatever the operator chose.
            outputOnOffDialog.ShowDialog();
        }
    }
}
