/*
 * Six group values, numbered implicitly from zero, General through Command.
 */
namespace NorvaZa
{
    public enum GroupType
    {
        General,
        Measurment,
        Status,
        Configuration,
        Calibration,
        Command
    }
}
