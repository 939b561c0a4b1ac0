/*
 * Ten category values, numbered implicitly from zero, PhaseA through Overall.
 */
namespace NorvaZa
{
    public enum CategoryType
    {
        PhaseA,
        PhaseB,
        PhaseC,
        Average,
        Total,
        Worst,
        AB,
        BC,
        CA,
        Overall
    }
}
