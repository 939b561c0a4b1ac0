/*
 * Lists association modes; amFirstValid shares 0 with amDontCare, and amLastValid shares 4 with
 * amTimeLimit.
 */
namespace VELTETO.CMEngAL
{
  public enum AssociationModeType
  {
    amDontCare = 0,
    amFirstValid = 0,
    amPermanent = 1, 
    amTemporary = 2, 
    amPermanentAfterReboot = 3, 
    amTimeLimit = 4,
    amPerClientAssociationLessMode = 5,
    amLastValid = 4
  }
}
