/*
 * Detects a second copy of the app through a named mutex. Only the process whose constructor call
 * creates the mutex gets true, and App shuts down any other.
 */
using System.Threading;
using System.Windows;

namespace NepalSambatToday
{
    public static class SingletonInstance
    {
        private static Mutex mutex;

        /// <summary>
        /// Indicate the single instance assembly
        /// </summary>
        public static bool SingleInstance(this Application application)
        {
            application.Exit += (sender, e) => mutex.Dispose();

            mutex = new Mutex(true, "AppWatchLauncher", out var createNew);

            return createNew;
        }
    }
}
