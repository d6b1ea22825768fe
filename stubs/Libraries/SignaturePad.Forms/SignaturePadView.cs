// Stands in for SignaturePad.Forms' SignaturePadView: the pad's area with its line and stroke settings (nothing is drawn).
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public class SignaturePadView : ContentView
    {
        public static readonly BindableProperty SignatureLineColorProperty = BindableProperty.Create(nameof(SignatureLineColor), typeof(Color), typeof(SignaturePadView), Color.Gray);
        public static readonly BindableProperty SignatureLineWidthProperty = BindableProperty.Create(nameof(SignatureLineWidth), typeof(double), typeof(SignaturePadView), 1d);
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        public Color SignatureLineColor { get => (Color)GetValue(SignatureLineColorProperty); set => SetValue(SignatureLineColorProperty, value); }
        public double SignatureLineWidth { get => (double)GetValue(SignatureLineWidthProperty); set => SetValue(SignatureLineWidthProperty, value); }
        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public float StrokeWidth { get => (float)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }
    }
}
