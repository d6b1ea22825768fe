// Stands in for Xamarin.CommunityToolkit: its initialiser and the behaviour that runs a command once typing stops.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

[assembly: XmlnsDefinition("http://xamarin.com/schemas/2020/toolkit", "Xamarin.CommunityToolkit.Behaviors")]

namespace Xamarin.CommunityToolkit.Helpers
{
    public static class XCT
    {
        [Obsolete("Nothing to initialise.")]
        public static void Init()
        {
        }
    }
}

namespace Xamarin.CommunityToolkit.Behaviors
{
    /// <summary>Runs Command with the text once it has not changed for StoppedTypingTimeThreshold milliseconds.</summary>
    public class UserStoppedTypingBehavior : Behavior<InputView>
    {
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(UserStoppedTypingBehavior));
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(UserStoppedTypingBehavior));
        public static readonly BindableProperty StoppedTypingTimeThresholdProperty = BindableProperty.Create(nameof(StoppedTypingTimeThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 1000);
        public static readonly BindableProperty MinimumLengthThresholdProperty = BindableProperty.Create(nameof(MinimumLengthThreshold), typeof(int), typeof(UserStoppedTypingBehavior), 0);
        public static readonly BindableProperty ShouldDismissKeyboardAutomaticallyProperty = BindableProperty.Create(nameof(ShouldDismissKeyboardAutomatically), typeof(bool), typeof(UserStoppedTypingBehavior), false);

        CancellationTokenSource _typing;

        public ICommand Command { get => (ICommand)GetValue(CommandProperty); set => SetValue(CommandProperty, value); }
        public object CommandParameter { get => GetValue(CommandParameterProperty); set => SetValue(CommandParameterProperty, value); }
        public int StoppedTypingTimeThreshold { get => (int)GetValue(StoppedTypingTimeThresholdProperty); set => SetValue(StoppedTypingTimeThresholdProperty, value); }
        public int MinimumLengthThreshold { get => (int)GetValue(MinimumLengthThresholdProperty); set => SetValue(MinimumLengthThresholdProperty, value); }
        public bool ShouldDismissKeyboardAutomatically { get => (bool)GetValue(ShouldDismissKeyboardAutomaticallyProperty); set => SetValue(ShouldDismissKeyboardAutomaticallyProperty, value); }

        protected override void OnAttachedTo(InputView view)
        {
            base.OnAttachedTo(view);
            view.TextChanged += OnTextChanged;
            view.BindingContextChanged += OnViewBindingContextChanged;
            BindingContext = view.BindingContext;
        }

        protected override void OnDetachingFrom(InputView view)
        {
            view.TextChanged -= OnTextChanged;
            view.BindingContextChanged -= OnViewBindingContextChanged;
            base.OnDetachingFrom(view);
        }

        void OnViewBindingContextChanged(object sender, EventArgs e) => BindingContext = ((BindableObject)sender).BindingContext;

        async void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            _typing?.Cancel();
            var typing = _typing = new CancellationTokenSource();
            try
            {
                await Task.Delay(StoppedTypingTimeThreshold, typing.Token);
            }
            catch (TaskCanceledException)
            {
                return;
            }
            var text = e.NewTextValue ?? string.Empty;
            if (text.Length < MinimumLengthThreshold)
                return;
            var parameter = CommandParameter ?? text;
            var command = Command;
            if (command?.CanExecute(parameter) == true)
                Device.BeginInvokeOnMainThread(() => command.Execute(parameter));
        }
    }
}
