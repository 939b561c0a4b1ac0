/*
 * An exception type carrying a message and, optionally, the underlying exception that caused it.
 */
using System;

namespace DtsTest2
{
    public class DtsTest2Exception : Exception
    {
        public DtsTest2Exception(string message) : base(message) { }
        public DtsTest2Exception(string message, Exception innerException) : base(message, innerException) { }
    }
}
