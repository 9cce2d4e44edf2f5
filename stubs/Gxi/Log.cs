// Stand-in for the maker's framework (Gxi.Log): a logger that writes to the console's error stream
// and never throws.
using System;

namespace Gxi.Log
{
    public enum MsgLevel
    {
        DEBUG, Debug = DEBUG, Message, Warn, WARNING = Warn, Deadly
    }

    public class LogHelper
    {
        private readonly Type _owner;

        public LogHelper(Type owner) { _owner = owner; }

        public void Log(Exception ex) { Log(ex, false); }

        /// <summary>
        /// Callers decide themselves whether to throw after logging; the flag is only recorded.
        /// </summary>
        public void Log(Exception ex, bool isThrowException)
        {
            Log(MsgLevel.Warn, ex == null ? "(null)" : ex.ToString());
        }

        public void Log(MsgLevel level, string message)
        {
            try { Console.Error.WriteLine("[{0}] {1}: {2}", level, _owner == null ? "" : _owner.FullName, message); }
            catch { }
        }
    }
}
