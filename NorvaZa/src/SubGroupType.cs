/*
 * Ten subgroup values, numbered implicitly from zero, CPU through Diagnostic.
 */
namespace NorvaZa
{
    public enum SubGroupType
    {
        CPU,
        IOM,
        MEA,
        DTS,
        Counter,
        Instantaneous,
        Maximum,
        Minimum,
        ADE7758,
        Diagnostic
    }
}
