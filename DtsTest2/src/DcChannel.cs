/*
 * Immutable DC channel holding one voltage and one current value, both set at construction.
 */
namespace DtsTest2
{
    public class DcChannel
    {
        public DcChannel(double voltage, double current)
        {
            Voltage = voltage;
            Current = current;
        }
        public double Voltage { get; private set; }
        public double Current { get; private set; }
    }
}
