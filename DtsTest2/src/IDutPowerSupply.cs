/*
 * Declares setting a channel's voltage and switching that channel's output on or off.
 */
namespace DtsTest2
{
    public interface IDutPowerSupply
    {
        void SetParameters(uint channel, double voltage);
        void SetOutputOn(uint channel, bool outputOn);
    }
}
