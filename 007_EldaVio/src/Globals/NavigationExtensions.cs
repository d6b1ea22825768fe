/*
 * Extension methods on INavigation that push a page only when the top of the stack is not already
 * a page of the same runtime type; otherwise the push is skipped and an error is logged. Each
 * method checks the stack, logs, then pushes on the UI thread. It awaits the push directly when
 * already on that thread, or marshals it through Device.InvokeOnMainThreadAsync, so the returned
 * task completes after the push.
 */
using System.Linq;
using System.Threading.Tasks;
using Serilog;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace EldaVio.Globals
{
    public static class NavigationExtensions
    {
        #region Methods

        public static async Task PushModalAsyncSingle(this INavigation nav, Page page, bool animated = false)
        {
            // Only the type is compared, so a new instance of the page class already on top of the
            // modal stack is skipped, while an empty stack always allows the push.
            if (nav.ModalStack.Count == 0 || nav.ModalStack.Last().GetType() != page.GetType())
            {
                Logger.GetLogger().Information($"PushModalAsync of {page}");

                if (MainThread.IsMainThread)
                {
                    await Task.Delay(100);
                    await nav.PushModalAsync(page, animated);
                }
                else
                {
                    await Device.InvokeOnMainThreadAsync(async () =>
                    {
                        await Task.Delay(100);
                        await nav.PushModalAsync(page, animated);
                    });
                }
            }
            else
            {
                Logger.GetLogger().Error($"double click: PushModalAsync of {page} was ignored because it was duplicated");
            }
        }

        public static async Task PushAsyncSingle(this INavigation nav, Page page, bool animated = false)
        {
            //check current top page before push a page to
            if (nav.NavigationStack.Count == 0 || nav.NavigationStack.Last().GetType() != page.GetType())
            {
                Logger.GetLogger().Information($"PushAsync of {page}");

                if (MainThread.IsMainThread)
                {
                    await nav.PushAsync(page, animated);
                }
                else
                {
                    await Device.InvokeOnMainThreadAsync(() =>
                    {
                        return nav.PushAsync(page, animated);
                    });
                }
            }
            else
            {
                Logger.GetLogger().Error($"double click: PushAsync of {page} was ignored because it was duplicated");
            }
        }

        #endregion
    }
}
