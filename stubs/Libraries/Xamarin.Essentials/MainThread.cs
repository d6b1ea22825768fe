// Stands in for Xamarin.Essentials.MainThread: the main thread is the Forms platform's.
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class MainThread
    {
        public static bool IsMainThread => !Device.IsInvokeRequired;

        public static Task InvokeOnMainThreadAsync(Action action)
        {
            if (IsMainThread)
            {
                action();
                return Task.CompletedTask;
            }
            return Device.InvokeOnMainThreadAsync(action);
        }
    }
}
