/*
 * Implements IPulseCounter without hardware: enabling, clearing, starting and stopping counters do
 * nothing, and reading any channel returns the fixed count 6.
 */
namespace DtsTest2 {
    public class PulseCounterTestStub : IPulseCounter
    {


        #region IPulseCounter Members

        public void EnableCounterChannel(uint channel) {
        }

        public void ClearAndDisableAllCounters() {
        }

        public void StartAllCounters() {
        }

        public void StopAllCounters() {
        }

        public uint GetCurrentValue(uint channel) {
            return 6;
        }

        #endregion
    }
}
