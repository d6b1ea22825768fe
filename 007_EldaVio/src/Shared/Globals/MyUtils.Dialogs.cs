using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Acr.UserDialogs;
using EldaVio.Globals;
using Xamarin.Forms;

namespace EldaVio.Shared.Globals
{
    /// <summary>
    /// The user dialogs. Alerts, questions, prompts and action sheets are shown by the page in
    /// front, on the main thread; toasts, loading and progress indicators are the platform's
    /// dialogs.
    /// </summary>
    public static partial class MyUtils
    {
        #region Dialogs

        /// <summary>
        /// The page in front: the top modal page, else the main page.
        /// </summary>
        private static Page CurrentPage
        {
            get
            {
                var mainPage = Application.Current.MainPage;
                return mainPage.Navigation.ModalStack.LastOrDefault() ?? mainPage;
            }
        }

        public static void Alert(string message, string title = null, string okText = null)
        {
            Device.BeginInvokeOnMainThread(async () => await AlertAsync(message, title, okText));
        }

        public static async Task AlertAsync(string message, string title = null, string okText = null)
        {
            await Device.InvokeOnMainThreadAsync(() => CurrentPage.DisplayAlert(title, message, okText ?? Strings.OK));
        }

        public static Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            return Device.InvokeOnMainThreadAsync(() => CurrentPage.DisplayAlert(title, message, okText ?? Strings.OK, cancelText ?? Strings.Cancel));
        }

        /// <summary>
        /// Returns the text of the chosen button, the cancel text when cancelled.
        /// </summary>
        public static Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons)
        {
            return Device.InvokeOnMainThreadAsync(() => CurrentPage.DisplayActionSheet(title, cancel, destructive, buttons));
        }

        /// <summary>
        /// Ok is false and Text null when cancelled.
        /// </summary>
        public static async Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default)
        {
            var keyboard = inputType == InputType.Number ? Keyboard.Numeric : Keyboard.Default;
            var text = await Device.InvokeOnMainThreadAsync(() => CurrentPage.DisplayPromptAsync(title, message, okText ?? Strings.OK, cancelText ?? Strings.Cancel, placeholder, -1, keyboard));
            return new PromptResult(text != null, text);
        }

        public static void Toast(string message, TimeSpan? duration = null)
        {
            Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.Toast(message, duration));
        }

        public static void ShowLoading(string title = null)
        {
            Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.ShowLoading(title));
        }

        public static void HideLoading()
        {
            Device.BeginInvokeOnMainThread(() => UserDialogs.Instance.HideLoading());
        }

        public static IProgressDialog Loading(string title = null)
        {
            return UserDialogs.Instance.Loading(title);
        }

        public static IProgressDialog Progress(string title = null, Action onCancel = null, string cancelText = null, bool show = true)
        {
            return UserDialogs.Instance.Progress(title, onCancel, cancelText, show);
        }

        /// <summary>
        /// Runs the action off the main thread under the loading dialog. waitForMainThread keeps
        /// the dialog up until the work the action posted to the main thread has run. Exceptions
        /// are logged, not thrown.
        /// </summary>
        public static async Task ExecuteActionWithProgressDialogAsync(string operationName, Action action, bool waitForMainThread = false)
        {
            await ExecuteAsyncTaskWithProgressDialogAsync(operationName, () => System.Threading.Tasks.Task.Run(action), waitForMainThread);
        }

        /// <summary>
        /// Awaits the task under the loading dialog, on the caller's thread; otherwise as
        /// ExecuteActionWithProgressDialogAsync.
        /// </summary>
        public static async Task ExecuteAsyncTaskWithProgressDialogAsync(string operationName, Func<Task> function, bool waitForMainThread = false)
        {
            ShowLoading(Strings.Loading);
            try
            {
                await function();
                if (waitForMainThread)
                {
                    await Device.InvokeOnMainThreadAsync(() => { });
                }
            }
            catch (Exception ex)
            {
                Logger.GetLogger().Error(ex, "{OperationName} failed", operationName);
            }
            finally
            {
                HideLoading();
            }
        }

        #endregion
    }
}
