/*
 * Declares applying one DC channel's parameters to a numbered generator channel.
 */
namespace DtsTest2
{
    public interface IDcGenerator
    {
        void SetParameters(uint channel, DcChannel dcChannel);
    }
}
