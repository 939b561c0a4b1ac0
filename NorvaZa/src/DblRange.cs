/*
 * Pairs two private doubles, Low and High, that nothing here exposes.
 */
namespace NorvaZa
{
    public struct DblRange
    {
        private double Low;
        private double High;
    }
}
