/*
 * Repeating Xamarin.Forms timer that runs a callback every interval until stopped.
 */
using System;
using System.Threading;
using Xamarin.Forms;

namespace EldaVio.Globals
{
    public class StoppableTimer
    {
        #region Fields

        readonly TimeSpan timespan;
        readonly Action callback;

        CancellationTokenSource cancellation;

        #endregion

        #region Constructors

        public StoppableTimer(TimeSpan timespan, Action callback)
        {
            this.timespan = timespan;
            this.callback = callback;
            this.cancellation = new CancellationTokenSource();
        }

        #endregion

        #region Methods

        public void Start()
        {
            // Each Start captures the current token source; Stop swaps in a fresh one and cancels
            // the old, ending every loop started earlier while a later Start begins anew.
            CancellationTokenSource cts = this.cancellation; // safe copy
            Device.StartTimer(this.timespan, () =>
            {
                // Cancellation is checked only when a tick fires, so after Stop one more tick
                // elapses and returns false without invoking the callback.
                if (cts.IsCancellationRequested)
                    return false;
                this.callback.Invoke();
                return true;
            });
        }

        public void Stop()
        {
            Interlocked.Exchange(ref this.cancellation, new CancellationTokenSource()).Cancel();
        }

        public void Dispose()
        {
        }
        #endregion
    }
}
