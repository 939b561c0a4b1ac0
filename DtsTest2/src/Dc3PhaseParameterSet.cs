/*
 * Groups three DC phase channels into a single parameter set.
 */
namespace DtsTest2
{
    public class Dc3PhaseParameterSet
    {
        public DcChannel PhaseA { get; set; }
        public DcChannel PhaseB { get; set; }
        public DcChannel PhaseC { get; set; }
    }
}
