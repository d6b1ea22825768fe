using System.Collections;
using EldaVio.Shared.DataModels;
using Xamarin.Forms;

namespace EldaVio.GlobalsX.UserControls
{
    /// <summary>
    /// One radio button per item of ItemsSource (menu items, shown by their title); checking one
    /// makes it SelectedItem, which is bound two-way.
    /// </summary>
    public class ucRadioButtons : StackLayout
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(ucRadioButtons),
                propertyChanged: (bindable, oldValue, newValue) => ((ucRadioButtons)bindable).BuildButtons());

        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(ucRadioButtons), null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) => ((ucRadioButtons)bindable).CheckSelected());

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        private void BuildButtons()
        {
            Children.Clear();
            if (ItemsSource == null)
            {
                return;
            }

            foreach (var item in ItemsSource)
            {
                var radioButton = new RadioButton
                {
                    Content = (item as MyMenuItem)?.Title ?? item?.ToString(),
                    Value = item,
                    IsChecked = Equals(item, SelectedItem)
                };
                radioButton.CheckedChanged += (sender, e) =>
                {
                    if (e.Value)
                    {
                        SelectedItem = ((RadioButton)sender).Value;
                    }
                };
                Children.Add(radioButton);
            }
        }

        private void CheckSelected()
        {
            foreach (var child in Children)
            {
                if (child is RadioButton radioButton)
                {
                    radioButton.IsChecked = Equals(radioButton.Value, SelectedItem);
                }
            }
        }
    }
}
