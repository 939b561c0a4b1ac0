/*
 * Resource group numbers passed as the int ResGroup of the resource calls. Every value from
 * rgFirst 1 to rgLast 15 has its own name, and rgInvalid 0 lies outside that range.
 */
namespace VELTETO.CMEngAL
{
    public enum ResGroupType
    {
        rgAnaOut = 1,
        rgAuxDC = 2,
        rgBinInp = 4,
        rgBinOut = 5,
        rgCounter = 8,
        rgDCInp = 7,
        rgFirst = 1,
        rgGPS = 9,
        rgInternalCmds = 13,
        rgInvalid = 0,
        rgIrigB = 15,
        rgJustKeepConn = 14,
        rgLast = 15,
        rgMeasDSP = 12,
        rgMultiInp = 3,
        rgSampleBuf = 11,
        rgSeq = 10,
        rgTransOut = 6
    }
}
