/*
 * Selector values for the int ListSelect of the list calls. Several names share a value (0, 2 and
 * 8), so Enum.ToString on such a value may return any of its names.
 */
namespace VELTETO.CMEngAL
{
    public enum ListSelectType
    {
        lsAll = 0,
        lsAllAssociated = 0,
        lsAllAssociatedAny = 6,
        lsAllUnassociated = 3,
        lsFirst = 0,
        lsFirstForRes = 0,
        lsLast = 8,
        lsLastForRes = 2,
        lsLocked = 2,
        lsLockedAssociated = 2,
        lsLockedAssociatedAny = 8,
        lsLockedUnassociated = 5,
        lsUnlocked = 1,
        lsUnlockedAssociated = 1,
        lsUnlockedAssociatedAny = 7,
        lsUnlockedUnassociated = 4
    }
}
