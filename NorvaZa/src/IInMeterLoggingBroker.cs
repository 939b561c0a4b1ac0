/*
 * Declares a logging contract: status reaches subscribers through one event, tags travel as uint
 * lists, and saving or clearing log events pairs an Initiate method with a Next method that
 * returns a uint.
 */
using System;
using System.Collections.Generic;

namespace NorvaZa
{
    /// <summary>
    /// Handlers get the progress flag, period in seconds and event count.
    /// </summary>
    public delegate void InMeterLoggingStatusNotificationDelegate(Boolean LoggingIsInProgress, UInt32 LoggingPeriodSeconds, UInt32 LogEventsCount);

    public interface IInMeterLoggingBroker
    {
        event InMeterLoggingStatusNotificationDelegate InMeterLoggingStatusNotificationEvent;

        Boolean InMeterLoggingIsAvailable { get; }

        void RefreshStatus();

        List<uint> GetLoggingTags();

        void SetLoggingTags(List<uint> loggingTags);

        void StartLogging(uint loggingPeriodSeconds);

        void StopLogging();

        void InitiateRetrieveAndSaveOfLogEvents(String filePathAndName, List<DTS305Tag> logTagsList);

        uint RetrieveAndSaveNextSetOfLogEvents();

        void InitiateClearOfLogEvents();

        uint ClearNextSetOfLogEvents();
    }

}
