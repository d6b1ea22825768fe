using System.Windows.Input;
using Xamarin.Forms;

namespace EldaVio.Behaviors
{
    /// <summary>
    /// Runs Command with the new text on every text change of an entry, for search as you type.
    /// </summary>
    public class EntryTextChangedBehavior : Behavior<Entry>
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(EntryTextChangedBehavior));

        private Entry _entry;

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        protected override void OnAttachedTo(Entry bindable)
        {
            base.OnAttachedTo(bindable);
            _entry = bindable;
            BindingContext = bindable.BindingContext;
            bindable.BindingContextChanged += OnBindingContextChanged;
            bindable.TextChanged += OnTextChanged;
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= OnTextChanged;
            bindable.BindingContextChanged -= OnBindingContextChanged;
            _entry = null;
            base.OnDetachingFrom(bindable);
        }

        private void OnBindingContextChanged(object sender, System.EventArgs e)
        {
            BindingContext = _entry?.BindingContext;
        }

        private void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            if (Command != null && Command.CanExecute(e.NewTextValue))
            {
                Command.Execute(e.NewTextValue);
            }
        }
    }
}
