// Stand-in for the maker's framework (Obvovia/Gxi.Threading): starts a worker thread.
using System.Threading;

namespace Gxi.Threading
{
    public static class ThreadHelper
    {
        /// <summary>
        /// Creates and starts a background thread, so that endless workers don't keep the process alive.
        /// </summary>
        public static void ThreadStart(ref Thread thread, System.Threading.ThreadStart body, ThreadPriority priority)
        {
            thread = new Thread(body);
            thread.IsBackground = true;
            thread.Priority = priority;
            thread.Start();
        }
    }
}
