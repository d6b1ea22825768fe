// Stands in for Acr.UserDialogs: alerts, action sheets and prompts go through the current page's DisplayAlert, DisplayActionSheet and DisplayPromptAsync; loading, progress and toasts are written to the console.
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public enum InputType { Default, Email, Name, Number, DecimalNumber, Password, NumericPassword, Phone, Url }

    public class PromptResult
    {
        public PromptResult(bool ok, string text)
        {
            Ok = ok;
            Text = text;
        }

        public bool Ok { get; }
        public string Text { get; }
        public string Value => Text;
    }

    public interface IProgressDialog : IDisposable
    {
        string Title { get; set; }
        int PercentComplete { get; set; }
        bool IsShowing { get; }
        void Show();
        void Hide();
    }

    public interface IUserDialogs
    {
        Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null);
        Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null);
        Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons);
        Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "", InputType inputType = InputType.Default, CancellationToken? cancelToken = null);
        void ShowLoading(string title = null);
        void HideLoading();
        IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true);
        IProgressDialog Progress(string title = null, Action onCancel = null, string cancelText = null, bool show = true);
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new UserDialogsImplementation();

        /// <summary>The dialogs show over the Forms pages, so the activity is not needed.</summary>
        public static void Init(Android.App.Activity activity)
        {
        }
    }

    sealed class UserDialogsImplementation : IUserDialogs
    {
        public Task AlertAsync(string message, string title = null, string okText = null, CancellationToken? cancelToken = null) =>
            Device.InvokeOnMainThreadAsync(() => CurrentPage().DisplayAlert(title, message, okText ?? "OK"));

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null, CancellationToken? cancelToken = null) =>
            Device.InvokeOnMainThreadAsync(() => CurrentPage().DisplayAlert(title, message, okText ?? "OK", cancelText ?? "Cancel"));

        public Task<string> ActionSheetAsync(string title, string cancel, string destructive, CancellationToken? cancelToken = null, params string[] buttons) =>
            Device.InvokeOnMainThreadAsync(() => CurrentPage().DisplayActionSheet(title, cancel, destructive, buttons));

        public async Task<PromptResult> PromptAsync(string message, string title = null, string okText = null, string cancelText = null, string placeholder = "",
            InputType inputType = InputType.Default, CancellationToken? cancelToken = null)
        {
            var keyboard = inputType == InputType.Number || inputType == InputType.DecimalNumber || inputType == InputType.NumericPassword ? Keyboard.Numeric
                : inputType == InputType.Email ? Keyboard.Email
                : inputType == InputType.Phone ? Keyboard.Telephone
                : inputType == InputType.Url ? Keyboard.Url
                : Keyboard.Default;
            var text = await Device.InvokeOnMainThreadAsync(() =>
                CurrentPage().DisplayPromptAsync(title, message, okText ?? "OK", cancelText ?? "Cancel", placeholder, -1, keyboard));
            return new PromptResult(text != null, text);
        }

        public void ShowLoading(string title = null) => Console.WriteLine("loading: " + title);

        public void HideLoading() => Console.WriteLine("loading done");

        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true) =>
            Progress(title, onCancel, cancelText, show);

        public IProgressDialog Progress(string title = null, Action onCancel = null, string cancelText = null, bool show = true)
        {
            var dialog = new ProgressDialog { Title = title };
            if (show)
                dialog.Show();
            return dialog;
        }

        public IDisposable Toast(string title, TimeSpan? dismissTimer = null)
        {
            Console.WriteLine("toast: " + title);
            return new ProgressDialog();
        }

        /// <summary>The page on top: the last modal page, else the main page, down through navigation and tabs.</summary>
        static Page CurrentPage()
        {
            var page = Application.Current.MainPage;
            page = page.Navigation.ModalStack.LastOrDefault() ?? page;
            while (true)
            {
                if (page is NavigationPage navigation && navigation.CurrentPage != null)
                    page = navigation.CurrentPage;
                else if (page is FlyoutPage flyout && flyout.Detail != null)
                    page = flyout.Detail;
                else if (page is TabbedPage tabbed && tabbed.CurrentPage != null)
                    page = tabbed.CurrentPage;
                else
                    return page;
            }
        }
    }

    sealed class ProgressDialog : IProgressDialog
    {
        string _title;
        int _percent;

        public string Title { get => _title; set { _title = value; Write(); } }
        public int PercentComplete { get => _percent; set { _percent = value; Write(); } }
        public bool IsShowing { get; private set; }

        public void Show()
        {
            IsShowing = true;
            Write();
        }

        public void Hide() => IsShowing = false;

        public void Dispose() => Hide();

        void Write()
        {
            if (IsShowing)
                Console.WriteLine("progress: " + _title + " " + _percent + "%");
        }
    }
}
