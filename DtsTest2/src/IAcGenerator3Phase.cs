/*
 * Declares setting three per-phase AC channels plus frequency on a numbered channel.
 */
namespace DtsTest2
{
    public interface IAcGenerator3Phase
    {
        void SetParameters(uint channel, AcChannel phaseA, AcChannel phaseB, AcChannel phaseC, double frequency);
    }
}
