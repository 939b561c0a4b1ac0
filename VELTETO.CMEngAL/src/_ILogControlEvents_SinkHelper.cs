/*
 * Receives new-log-entry events through _ILogControlEvents and passes them to one public delegate
 * field; m_dwCookie starts at zero.
 */
namespace VELTETO.CMEngAL
{
  using System.Runtime.InteropServices;


  /// <summary>
  /// Helper class maintains the COM connection point.
  /// </summary>
  [ClassInterface(ClassInterfaceType.None)]
  [TypeLibType(TypeLibTypeFlags.FHidden)]
  public sealed class _ILogControlEvents_SinkHelper : _ILogControlEvents
  {
    public int m_dwCookie;
    public _ILogControlEvents_OnNewLogEntryEventHandler m_OnNewLogEntryDelegate;

    internal _ILogControlEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnNewLogEntryDelegate = null;
    }

    #region _ILogControlEvents Members

    /// <summary>
    /// Without an assigned delegate the entry is ignored; otherwise all six arguments go through
    /// unchanged.
    /// </summary>
    public void OnNewLogEntry(int a, string b, string c, int d, int e, int f)
    {
      if (m_OnNewLogEntryDelegate != null)
        m_OnNewLogEntryDelegate(a, b, c, d, e, f);
    }

    #endregion
  }

}
