/*
 * Declares reading a double current value from a numbered channel.
 */
namespace DtsTest2
{
    public interface IAmmeter
    {
        double GetCurrentValue(uint channel);
    }
}
