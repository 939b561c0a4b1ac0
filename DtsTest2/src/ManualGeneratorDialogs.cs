/*
 * Builds the messages of three operator dialogs for a generator that is set by hand: AC settings,
 * DC settings, and switching a channel's output on or off. Each set dialog's static GetMessage
 * writes a heading naming the channel and instrument, then one AppendPhase line each for phases A,
 * B and C with that phase's own voltage and current gain. The AC message ends with the frequency.
 * The finished string goes to the OperatorDialog constructor, and both set dialogs offer the pause
 * option.
 */
using System.Globalization;
using System.Text;

namespace DtsTest2
{
    /// <summary>
    /// Tells the operator what to set on a manual AC generator. The values shown are the generator
    /// settings: each amplitude is divided by the external gain of its phase, as the CMC driver does,
    /// so that the value after the external transformer is the one the step asks for.
    /// </summary>
    public class ManualAcGeneratorSetDialog : OperatorDialog
    {
        public ManualAcGeneratorSetDialog(string instrumentName, uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC,
                                          double frequency, TestInstrumentConfigurationExternalGain3PhaseClass externalGain3Phase)
            : base("Manual Generator - " + instrumentName, GetMessage(instrumentName, channel, phaseA, phaseB, phaseC, frequency, externalGain3Phase), true)
        {
        }

        /// <summary>
        /// Static because it runs inside the base-constructor call, before the instance exists; it
        /// reads externalGain3Phase.VoltageGain and CurrentGain directly, so both must be set when
        /// the dialog is built.
        /// </summary>
        private static string GetMessage(string instrumentName, uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC,
                                         double frequency, TestInstrumentConfigurationExternalGain3PhaseClass externalGain3Phase)
        {
            StringBuilder message = new StringBuilder("Set channel " + channel.ToString() + " of " + instrumentName + " to the following AC values, then click OK.\n\n");
            AppendPhase(message, "A", phaseA, externalGain3Phase.VoltageGain.PhaseA, externalGain3Phase.CurrentGain.PhaseA);
            AppendPhase(message, "B", phaseB, externalGain3Phase.VoltageGain.PhaseB, externalGain3Phase.CurrentGain.PhaseB);
            AppendPhase(message, "C", phaseC, externalGain3Phase.VoltageGain.PhaseC, externalGain3Phase.CurrentGain.PhaseC);
            // No newline follows the frequency, so it is the last line; CurrentCulture gives the
            // operator's own decimal separator here and in the phase lines.
            message.Append(string.Format(CultureInfo.CurrentCulture, "Frequency: {0:F3} Hz", frequency));
            return message.ToString();
        }

        private static void AppendPhase(StringBuilder message, string phaseName, AcChannel phase, double voltageGain, double currentGain)
        {
            // Only the amplitudes are scaled and the angles pass through unchanged; for example,
            // 110 V with a voltage gain of 10 shows "11.000 V", and 5 A with a current gain of 5
            // shows "1.0000 A". A gain of 0 gives an infinite double, not an exception.
            message.Append(string.Format(CultureInfo.CurrentCulture, "Phase {0}: {1:F3} V at {2:F1} deg, {3:F4} A at {4:F1} deg\n",
                phaseName, phase.Voltage.Amplitude / voltageGain, phase.Voltage.Angle, phase.Current.Amplitude / currentGain, phase.Current.Angle));
        }
    }

    /// <summary>
    /// The DC counterpart of ManualAcGeneratorSetDialog.
    /// </summary>
    public class ManualDcGeneratorSetDialog : OperatorDialog
    {
        public ManualDcGeneratorSetDialog(string instrumentName, uint channel, DcChannel phaseA, DcChannel phaseB, DcChannel phaseC,
                                          TestInstrumentConfigurationExternalGain3PhaseClass externalGain3Phase)
            : base("Manual Generator - " + instrumentName, GetMessage(instrumentName, channel, phaseA, phaseB, phaseC, externalGain3Phase), true)
        {
        }

        private static string GetMessage(string instrumentName, uint channel, DcChannel phaseA, DcChannel phaseB, DcChannel phaseC,
                                         TestInstrumentConfigurationExternalGain3PhaseClass externalGain3Phase)
        {
            StringBuilder message = new StringBuilder("Set channel " + channel.ToString() + " of " + instrumentName + " to the following DC values, then click OK.\n\n");
            AppendPhase(message, "A", phaseA, externalGain3Phase.VoltageGain.PhaseA, externalGain3Phase.CurrentGain.PhaseA);
            AppendPhase(message, "B", phaseB, externalGain3Phase.VoltageGain.PhaseB, externalGain3Phase.CurrentGain.PhaseB);
            AppendPhase(message, "C", phaseC, externalGain3Phase.VoltageGain.PhaseC, externalGain3Phase.CurrentGain.PhaseC);
            return message.ToString();
        }

        private static void AppendPhase(StringBuilder message, string phaseName, DcChannel phase, double voltageGain, double currentGain)
        {
            // DcChannel carries plain Voltage and Current values with no angle, and each one is
            // divided by its phase's gain in the same way as the AC amplitudes.
            message.Append(string.Format(CultureInfo.CurrentCulture, "Phase {0}: {1:F3} V, {2:F4} A\n", phaseName, phase.Voltage / voltageGain, phase.Current / currentGain));
        }
    }

    /// <summary>
    /// Asks the operator to switch a manual generator's output on or off.
    /// </summary>
    public class ManualOutputSetDialog : OperatorDialog
    {
        /// <summary>
        /// Passes false for the pause option, so this dialog offers only OK.
        /// </summary>
        public ManualOutputSetDialog(string instrumentName, uint channel, bool outputOn)
            : base("Manual Generator - " + instrumentName,
                   "Switch the output of channel " + channel.ToString() + " of " + instrumentName + (outputOn ? " ON" : " OFF") + ", then click OK.", false)
        {
        }
    }
}
