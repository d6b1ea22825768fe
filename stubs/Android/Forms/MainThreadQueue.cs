// Stand-in for the Android main looper under Xamarin.Forms: one thread runs the app's UI work in order.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// The main thread's work queue. The thread that creates it runs the queued work when it calls
    /// one of the Run methods; awaits made on it come back to it through its SynchronizationContext.
    /// </summary>
    public sealed class MainThreadQueue
    {
        private readonly Queue<Action> _work = new Queue<Action>();
        private readonly HashSet<Timer> _timers = new HashSet<Timer>();
        private readonly Thread _thread;

        public MainThreadQueue()
        {
            _thread = Thread.CurrentThread;
            Context = new MainThreadSynchronizationContext(this);
        }

        public SynchronizationContext Context { get; }

        public bool IsMainThread => Thread.CurrentThread == _thread;

        /// <summary>
        /// Exceptions thrown by queued work; the queue goes on after one.
        /// </summary>
        public List<Exception> Errors { get; } = new List<Exception>();

        /// <summary>
        /// Runs after each piece of work, on the main thread.
        /// </summary>
        public event Action AfterWork;

        public event Action<Exception> Error;

        public void Post(Action action)
        {
            lock (_work)
            {
                _work.Enqueue(action);
                Monitor.PulseAll(_work);
            }
        }

        public void PostDelayed(TimeSpan delay, Action action)
        {
            Timer timer = null;
            timer = new Timer(_ =>
            {
                lock (_timers)
                    _timers.Remove(timer);
                timer.Dispose();
                Post(action);
            });
            lock (_timers)
                _timers.Add(timer);
            timer.Change(delay < TimeSpan.Zero ? TimeSpan.Zero : delay, Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Runs queued work until done() holds or the time (infinite: Timeout.InfiniteTimeSpan) is
        /// up; returns done().
        /// </summary>
        public bool RunUntil(Func<bool> done, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            while (!done())
            {
                var left = timeout == Timeout.InfiniteTimeSpan ? TimeSpan.MaxValue : timeout - watch.Elapsed;
                if (left <= TimeSpan.Zero)
                    return done();
                RunOne(left < TimeSpan.FromMilliseconds(50) ? left : TimeSpan.FromMilliseconds(50));
            }
            return true;
        }

        public void RunFor(TimeSpan time)
        {
            RunUntil(() => false, time);
        }

        /// <summary>
        /// Runs queued work until nothing has come for the quiet time, or until the time is up.
        /// </summary>
        public void RunUntilIdle(TimeSpan quiet, TimeSpan timeout)
        {
            var watch = Stopwatch.StartNew();
            var lastWork = watch.Elapsed;
            while (watch.Elapsed < timeout && watch.Elapsed - lastWork < quiet)
            {
                if (RunOne(TimeSpan.FromMilliseconds(20)))
                    lastWork = watch.Elapsed;
            }
        }

        private bool RunOne(TimeSpan wait)
        {
            Action action;
            lock (_work)
            {
                if (_work.Count == 0)
                    Monitor.Wait(_work, wait);
                if (_work.Count == 0)
                    return false;
                action = _work.Dequeue();
            }

            var previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Context);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                Errors.Add(ex);
                Error?.Invoke(ex);
            }
            try
            {
                AfterWork?.Invoke();
            }
            catch (Exception ex)
            {
                Errors.Add(ex);
                Error?.Invoke(ex);
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
            return true;
        }

        private sealed class MainThreadSynchronizationContext : SynchronizationContext
        {
            private readonly MainThreadQueue _queue;

            public MainThreadSynchronizationContext(MainThreadQueue queue)
            {
                _queue = queue;
            }

            public override void Post(SendOrPostCallback d, object state)
            {
                _queue.Post(() => d(state));
            }

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_queue.IsMainThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Exception error = null;
                    _queue.Post(() =>
                    {
                        try { d(state); }
                        catch (Exception ex) { error = ex; }
                        finally { done.Set(); }
                    });
                    done.Wait();
                    if (error != null)
                        throw error;
                }
            }

            public override SynchronizationContext CreateCopy()
            {
                return this;
            }
        }
    }
}
