/*
 * Defines one log entry: a message, its type and the local time it was made. AddLog stores each
 * entry in the session and shows its time as HH:mm:ss.
 */
using System;
using System.Diagnostics;

namespace Obsalin
{
    public class Log
    {
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _message;
        public string Message { get { return _message; } set { _message = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string _type;
        public string Type { get { return _type; } set { _type = value; } }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private DateTime _time;
        public DateTime Time { get { return _time; } set { _time = value; } }

        public Log(string message, string type)
        {
            Message = message;
            Type = type;
            // DateTime.Now is local time, taken when the entry is built.
            Time = DateTime.Now;
        }
    }
}
