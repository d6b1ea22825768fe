/*
 * Runs a callback repeatedly on the thread pool. It waits an initial delay, then loops until
 * cancellation is requested. Disposing the timer cancels it.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace EldaVio.Shared.Globals
{
    public sealed class Timer : CancellationTokenSource
    {
        public bool IsDisposed { get; private set; }

        public Timer(Action<object> callback, object state, int dueTime, int period)
        {
            // The continuation runs only if the initial delay completes, so cancelling before
            // dueTime means the callback never runs.
            Task.Delay(dueTime, Token).ContinueWith(
                async (t, s) =>
                {
                    var tuple = (Tuple<Action<object>, object>)s;
                    // Cancellation is checked only between rounds, and the wait between rounds
                    // cannot be cancelled, so the loop can take up to one more period to stop.
                    while (!IsCancellationRequested)
                    {
                        await Task.Run(() => tuple.Item1(tuple.Item2));
                        await Task.Delay(period);
                    }
                },
                Tuple.Create(callback, state),
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously | TaskContinuationOptions.OnlyOnRanToCompletion,
                TaskScheduler.Default
            );
        }

        protected override void Dispose(bool disposing)
        {
            // Cancel exceptions are swallowed so that disposal still reaches the base cleanup.
            IsDisposed = true;
            if (disposing)
            {
                try
                {
                    this.Cancel();
                }
                catch (Exception)
                {
                }
            }
            base.Dispose(disposing);
        }
    }
}
