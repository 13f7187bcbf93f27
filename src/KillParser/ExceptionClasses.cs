/*
 * Exception types for kill handling; only KillExistsException builds its own message, from the
 * kill date that stands for the kill's identity.
 */
using System;

namespace KillParser
{
    public class BadKillException : Exception
    {
        public BadKillException() { }
        
        public BadKillException(string message) : base (message){ }            

        public BadKillException(string message, Exception innerException) : base (message, innerException){ }
    }

    public class CannotSaveException : Exception
    {
        public CannotSaveException(string message) : base(message) { }
    }

    public class KillExistsException : Exception
    {
        /// <summary>
        /// For example, 5 March 2009 14:07:09 appears as 03/05/2009 02:07:09, because hh is a
        /// 12-hour field with no AM/PM mark.
        /// </summary>
        public KillExistsException(DateTime killID) : base(string.Format("A kill with date: {0:MM/dd/yyyy hh:mm:ss} already exists.", killID)) { }
    }

}
