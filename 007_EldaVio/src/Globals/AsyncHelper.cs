/*
 * Runs an async delegate on the thread pool and blocks the calling thread until it finishes, so
 * synchronous code can use async APIs. Both overloads start the delegate through one shared task
 * factory on the default scheduler, unwrap the inner task, and wait on it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EldaVio.Globals
{
    public static class AsyncHelper
    {
        /// <summary>
        /// Uses the default thread-pool scheduler so the delegate starts without the caller's
        /// synchronization context, and its continuations do not need the thread that is blocked
        /// waiting.
        /// </summary>
        private static readonly TaskFactory _taskFactory = new
       TaskFactory(CancellationToken.None,
                   TaskCreationOptions.None,
                   TaskContinuationOptions.None,
                   TaskScheduler.Default);

        public static TResult RunSync<TResult>(Func<Task<TResult>> func)
        {
            // GetAwaiter().GetResult() rethrows the delegate's own exception instead of wrapping
            // it in an AggregateException.
            return AsyncHelper._taskFactory
              .StartNew<Task<TResult>>(func)
              .Unwrap<TResult>()
              .GetAwaiter()
              .GetResult();
        }

        public static void RunSync(Func<Task> func)
        {
            AsyncHelper._taskFactory
              .StartNew<Task>(func)
              .Unwrap()
              .GetAwaiter()
              .GetResult();
        }
    }
}
