/*
 * Exception type with no message, which callers can catch separately from other exceptions.
 */
using System;

namespace DtsTest2
{
    public class ManualTestPauseException : Exception
    {
        public ManualTestPauseException()
        {
        }
    }
}
