/*
 * Immutable AC values: a quantity is an amplitude and angle pair, and a channel pairs a voltage
 * quantity with a current quantity. All of them are set only through their constructors.
 */
namespace DtsTest2
{
    public class AcChannelQuantity
    {
        public AcChannelQuantity(double amplitude, double angle)
        {
            Amplitude = amplitude;
            Angle = angle;
        }
        public double Amplitude { get; private set; }
        public double Angle { get; private set; }
    }

    public class AcChannel
    {
        public AcChannel(AcChannelQuantity voltage, AcChannelQuantity current)
        {
            Voltage = voltage;
            Current = current;
        }
        public AcChannelQuantity Voltage { get; private set; }
        public AcChannelQuantity Current { get; private set; }
    }
}
