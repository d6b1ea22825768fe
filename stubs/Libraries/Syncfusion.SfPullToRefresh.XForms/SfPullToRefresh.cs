// Stands in for Syncfusion SfPullToRefresh: a Xamarin.Forms RefreshView around the pullable content (setting IsRefreshing raises Refreshing).
using Xamarin.Forms;

namespace Syncfusion.SfPullToRefresh.XForms
{
    public enum TransitionType { SlideOnTop, Push }

    [ContentProperty(nameof(PullableContent))]
    public class SfPullToRefresh : RefreshView
    {
        public static readonly BindableProperty ProgressBackgroundColorProperty =
            BindableProperty.Create(nameof(ProgressBackgroundColor), typeof(Color), typeof(SfPullToRefresh), Color.Default);

        public View PullableContent { get => Content; set => Content = value; }
        public Color ProgressBackgroundColor { get => (Color)GetValue(ProgressBackgroundColorProperty); set => SetValue(ProgressBackgroundColorProperty, value); }
        public double RefreshContentHeight { get; set; }
        public double RefreshContentWidth { get; set; }
        public TransitionType TransitionMode { get; set; }
    }
}
