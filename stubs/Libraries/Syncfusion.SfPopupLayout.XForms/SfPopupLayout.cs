// Stands in for Syncfusion SfPopupLayout: its content, with the popup view shown over it while open.
using System;
using Xamarin.Forms;

namespace Syncfusion.XForms.PopupLayout
{
    public enum AutoSizeMode { None, Height, Width, Both }

    public enum AnimationMode { Zoom, Fade, SlideOnLeft, SlideOnRight, SlideOnTop, SlideOnBottom, None }

    public class PopupStyle
    {
        public Color BorderColor { get; set; }
        public double BorderThickness { get; set; }
        public double CornerRadius { get; set; }
    }

    /// <summary>The popup: a header (template or title) and the content template's view.</summary>
    public class PopupView : ContentView
    {
        public string HeaderTitle { get; set; }
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        public bool ShowCloseButton { get; set; } = true;
        public DataTemplate HeaderTemplate { get; set; }
        public DataTemplate ContentTemplate { get; set; }
        public AutoSizeMode AutoSizeMode { get; set; }
        public AnimationMode AnimationMode { get; set; }
        public PopupStyle PopupStyle { get; } = new PopupStyle();

        internal void Build()
        {
            var stack = new StackLayout { BackgroundColor = Color.White };
            if (ShowHeader)
            {
                if (HeaderTemplate?.CreateContent() is View header)
                    stack.Children.Add(header);
                else if (!string.IsNullOrEmpty(HeaderTitle))
                    stack.Children.Add(new Label { Text = HeaderTitle, FontAttributes = FontAttributes.Bold });
            }
            if (ContentTemplate?.CreateContent() is View content)
                stack.Children.Add(content);
            Content = stack;
        }
    }

    [ContentProperty(nameof(Content))]
    public class SfPopupLayout : Grid
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(SfPopupLayout),
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).SetContent((View)o, (View)n));
        public static readonly BindableProperty IsOpenProperty = BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(SfPopupLayout), false, BindingMode.TwoWay,
            propertyChanged: (b, o, n) => ((SfPopupLayout)b).ShowPopup((bool)n));

        PopupView _popupView = new PopupView();

        public event EventHandler Opened;
        public event EventHandler Closed;

        public View Content { get => (View)GetValue(ContentProperty); set => SetValue(ContentProperty, value); }
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

        public PopupView PopupView
        {
            get => _popupView;
            set
            {
                if (IsOpen)
                    Children.Remove(_popupView);
                _popupView = value;
                if (IsOpen)
                    ShowPopup(true);
            }
        }

        public void Show(bool isFullScreen = false) => Open();

        public void ShowAtTouchPoint() => Open();

        void Open()
        {
            if (IsOpen)
                ShowPopup(true);
            else
                IsOpen = true;
        }

        void SetContent(View oldContent, View newContent)
        {
            if (oldContent != null)
                Children.Remove(oldContent);
            if (newContent != null)
                Children.Insert(0, newContent);
        }

        void ShowPopup(bool open)
        {
            Children.Remove(_popupView);
            if (!open)
            {
                Closed?.Invoke(this, EventArgs.Empty);
                return;
            }
            _popupView.Build();
            _popupView.HorizontalOptions = LayoutOptions.Center;
            _popupView.VerticalOptions = LayoutOptions.Center;
            Children.Add(_popupView);
            Opened?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Syncfusion.SfPopupLayout.XForms
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}

namespace Syncfusion.XForms.Android.PopupLayout
{
    // The Android renderer; there is nothing to register here.
    public static class SfPopupLayoutRenderer
    {
        public static void Init()
        {
        }
    }
}
