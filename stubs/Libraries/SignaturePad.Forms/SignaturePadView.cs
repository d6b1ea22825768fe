// Stands in for SignaturePad.Forms' SignaturePadView: holds the strokes drawn on it (the device host draws through Strokes) and makes their image with SkiaSharp.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using SkiaSharp;
using Xamarin.Forms;

namespace SignaturePad.Forms
{
    public enum SignatureImageFormat { Png, Jpeg }

    public class SignaturePadView : ContentView
    {
        public static readonly BindableProperty SignatureLineColorProperty = BindableProperty.Create(nameof(SignatureLineColor), typeof(Color), typeof(SignaturePadView), Color.Gray);
        public static readonly BindableProperty SignatureLineWidthProperty = BindableProperty.Create(nameof(SignatureLineWidth), typeof(double), typeof(SignaturePadView), 1d);
        public static readonly BindableProperty StrokeColorProperty = BindableProperty.Create(nameof(StrokeColor), typeof(Color), typeof(SignaturePadView), Color.Black);
        public static readonly BindableProperty StrokeWidthProperty = BindableProperty.Create(nameof(StrokeWidth), typeof(float), typeof(SignaturePadView), 2f);

        List<Point[]> _strokes = new List<Point[]>();

        public Color SignatureLineColor { get => (Color)GetValue(SignatureLineColorProperty); set => SetValue(SignatureLineColorProperty, value); }
        public double SignatureLineWidth { get => (double)GetValue(SignatureLineWidthProperty); set => SetValue(SignatureLineWidthProperty, value); }
        public Color StrokeColor { get => (Color)GetValue(StrokeColorProperty); set => SetValue(StrokeColorProperty, value); }
        public float StrokeWidth { get => (float)GetValue(StrokeWidthProperty); set => SetValue(StrokeWidthProperty, value); }

        /// <summary>The strokes drawn, each a run of points.</summary>
        public IEnumerable<IEnumerable<Point>> Strokes
        {
            get => _strokes;
            set => _strokes = value?.Select(s => s.ToArray()).Where(s => s.Length > 0).ToList() ?? new List<Point[]>();
        }

        public bool IsBlank => _strokes.Count == 0;

        /// <summary>The strokes drawn on white, cropped to them; null when the pad is blank.</summary>
        public Task<Stream> GetImageStreamAsync(SignatureImageFormat format)
        {
            if (IsBlank)
                return Task.FromResult<Stream>(null);
            var points = _strokes.SelectMany(s => s).ToList();
            var margin = StrokeWidth * 2;
            var left = points.Min(p => p.X) - margin;
            var top = points.Min(p => p.Y) - margin;
            var width = (int)(points.Max(p => p.X) - left + margin) + 1;
            var height = (int)(points.Max(p => p.Y) - top + margin) + 1;
            using (var surface = SKSurface.Create(new SKImageInfo(width, height)))
            using (var paint = new SKPaint { Color = ToSkia(StrokeColor), StrokeWidth = StrokeWidth, Style = SKPaintStyle.Stroke, IsAntialias = true, StrokeCap = SKStrokeCap.Round })
            {
                surface.Canvas.Clear(SKColors.White);
                foreach (var stroke in _strokes)
                {
                    using (var path = new SKPath())
                    {
                        path.MoveTo((float)(stroke[0].X - left), (float)(stroke[0].Y - top));
                        foreach (var point in stroke.Skip(1))
                            path.LineTo((float)(point.X - left), (float)(point.Y - top));
                        surface.Canvas.DrawPath(path, paint);
                    }
                }
                using (var image = surface.Snapshot())
                using (var data = image.Encode(format == SignatureImageFormat.Png ? SKEncodedImageFormat.Png : SKEncodedImageFormat.Jpeg, 100))
                    return Task.FromResult<Stream>(new MemoryStream(data.ToArray()));
            }
        }

        static SKColor ToSkia(Color color) =>
            color.IsDefault ? SKColors.Black : new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
    }
}
