/*
 * Declares a supply exposing its on state with separate switch-on and switch-off calls.
 */
namespace DtsTest2
{
    public interface ISelfPoweredDutPowerSupply
    {
        bool IsOn
        {
            get;
        }

        void SwitchOn();
        void SwitchOff();
    }
}
