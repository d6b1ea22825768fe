using Xamarin.Forms;

namespace EldaVio.Controls
{
    /// <summary>
    /// Multi-line text box of the form fields; an expandable one grows with its text.
    /// </summary>
    public class CustomExtendedEditor : Editor
    {
        public static readonly BindableProperty HasRoundedCornerProperty =
            BindableProperty.Create(nameof(HasRoundedCorner), typeof(bool), typeof(CustomExtendedEditor), false);

        public static readonly BindableProperty IsExpandableProperty =
            BindableProperty.Create(nameof(IsExpandable), typeof(bool), typeof(CustomExtendedEditor), false,
                propertyChanged: (bindable, oldValue, newValue) =>
                    ((CustomExtendedEditor)bindable).AutoSize = (bool)newValue ? EditorAutoSizeOption.TextChanges : EditorAutoSizeOption.Disabled);

        public bool HasRoundedCorner
        {
            get => (bool)GetValue(HasRoundedCornerProperty);
            set => SetValue(HasRoundedCornerProperty, value);
        }

        public bool IsExpandable
        {
            get => (bool)GetValue(IsExpandableProperty);
            set => SetValue(IsExpandableProperty, value);
        }
    }
}
