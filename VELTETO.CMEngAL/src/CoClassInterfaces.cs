namespace VELTETO.CMEngAL
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass interfaces: each takes its default interface's GUID and names the class that `new`
    /// creates, as a type library import lays them out.
    /// </summary>
    [ComImport, Guid("5B3333C3-FDA0-11CE-8B06-444553540000"), CoClass(typeof(ServerClass))]
    public interface Server : IDualCMEngine, _ICMEngineEvents_Event
    {
    }

    [ComImport, Guid("88EA9BB4-CAF0-4165-806C-72AAF1600E88"), CoClass(typeof(CMEngineClass))]
    public interface CMEngine : ICMEngine, _ICMEngineEvents_Event
    {
    }

    [ComImport, Guid("EA88E1DA-FA5D-49EB-A80A-669A74E587EB"), CoClass(typeof(LogControlClass))]
    public interface LogControl : ILogControl, _ILogControlEvents_Event
    {
    }

    /// <summary>
    /// Managed events of the outgoing interfaces; the runtime hands subscriptions to the event
    /// providers, which advise the engine's connection points.
    /// </summary>
    [ComEventInterface(typeof(_ICMEngineEvents), typeof(_ICMEngineEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ICMEngineEvents_Event
    {
        event _ICMEngineEvents_OnBinInpNameChangedEventHandler OnBinInpNameChanged;
        event _ICMEngineEvents_OnBinOutNameChangedEventHandler OnBinOutNameChanged;
    }

    [ComEventInterface(typeof(_ILogControlEvents), typeof(_ILogControlEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _ILogControlEvents_Event
    {
        event _ILogControlEvents_OnNewLogEntryEventHandler OnNewLogEntry;
    }
}
