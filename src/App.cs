/*
 * Application-wide helpers: AppThreadKill stops a worker thread, also when a worker stops itself.
 */
using System.Threading;
namespace A600_4G_01_debugger
{
    public static class App
    {
        // Clears the caller's reference first, then aborts: aborting the current thread does not
        // return, and a ThreadAbortException ends the thread without ending the program.
        public static void AppThreadKill(ref Thread th)
        {
            Thread t = th;
            th = null;
            if (t != null && t.IsAlive) t.Abort();
        }
    }
}
