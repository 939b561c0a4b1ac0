namespace NorvaZa
{
    /// <summary>
    /// Unit of a tag's value, as the Units column of the tag file names it (V, A, W, VA, VAR, Hz,
    /// Wh, VAh, VARh, degrees, percent). None is zero and so is the default for unset fields.
    /// </summary>
    public enum Unit
    {
        None,
        V,
        A,
        W,
        VA,
        VAR,
        Hz,
        PF,
        Wh,
        VAh,
        VARh,
        Degrees,
        Percent
    }
}
