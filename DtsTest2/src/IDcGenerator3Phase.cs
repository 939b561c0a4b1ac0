/*
 * Declares setting three per-phase DC channels on a numbered generator channel.
 */
namespace DtsTest2
{
    public interface IDcGenerator3Phase
    {
        void SetParameters(uint channel, DcChannel phaseA, DcChannel phaseB, DcChannel phaseC);
    }
}
