/*
 * Declares enabling single counter channels, clearing, starting and stopping all, and reading
 * unsigned counts.
 */
namespace DtsTest2
{
    public interface IPulseCounter
    {
        void EnableCounterChannel(uint channel);
        void ClearAndDisableAllCounters();
        void StartAllCounters();
        void StopAllCounters();
        uint GetCurrentValue(uint channel);
    }
}
