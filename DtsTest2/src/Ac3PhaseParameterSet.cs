/*
 * Groups three AC phase channels and one shared frequency value into a single parameter set.
 */
namespace DtsTest2
{
    public class Ac3PhaseParameterSet
    {
        public AcChannel PhaseA { get; set; }
        public AcChannel PhaseB { get; set; }
        public AcChannel PhaseC { get; set; }
        public double Frequency { get; set; }
    }
}
