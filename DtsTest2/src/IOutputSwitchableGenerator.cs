/*
 * Declares switching a numbered generator channel's output on or off.
 */
namespace DtsTest2
{
    public interface IOutputSwitchableGenerator
    {
        void SetOutputOn(uint channel, bool outputOn);
    }
}
