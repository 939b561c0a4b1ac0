/*
 * Receives two engine name-change events through the _ICMEngineEvents interface and passes each to
 * the matching public delegate field, if one is set. The fields start empty and are filled by code
 * outside this class.
 */
namespace VELTETO.CMEngAL
{
  using System.Runtime.InteropServices;


  /// <summary>
  /// Helper class maintains the COM connection point.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class _ICMEngineEvents_SinkHelper : _ICMEngineEvents
  {
    public int m_dwCookie;
    public _ICMEngineEvents_OnBinInpNameChangedEventHandler m_OnBinInpNameChangedDelegate;
    public _ICMEngineEvents_OnBinOutNameChangedEventHandler m_OnBinOutNameChangedDelegate;

    /// <summary>
    /// Internal, so only code in this assembly can create the sink.
    /// </summary>
    internal _ICMEngineEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnBinInpNameChangedDelegate = null;
      m_OnBinOutNameChangedDelegate = null;
    }

    #region _ICMEngineEvents Members

    /// <summary>
    /// When no delegate is assigned the event is dropped and nothing is thrown; the four arguments
    /// are passed through unchanged.
    /// </summary>
    public void OnBinInpNameChanged(int a, int b, int c, string d)
    {
      if (m_OnBinInpNameChangedDelegate != null)
        m_OnBinInpNameChangedDelegate(a, b, c, d);
    }

    public void OnBinOutNameChanged(int a, int b, int c, string d)
    {
      if (m_OnBinOutNameChangedDelegate != null)
        m_OnBinOutNameChangedDelegate(a, b, c, d);
    }

    #endregion
  }

}
