/*
 * Declares reading a double voltage value from a numbered channel.
 */
namespace DtsTest2
{
    public interface IVoltmeter
    {
        double GetCurrentValue(uint channel);
    }
}
