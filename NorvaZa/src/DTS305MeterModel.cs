namespace NorvaZa
{
    /// <summary>
    /// Measurement element models, as MEAModelID reports them. Each model scales its offset and
    /// phase calibration registers differently.
    /// </summary>
    public enum DTS305MeterModel
    {
        DTS305A200 = 120758,
        DTS305AA200 = 120878
    }
}
