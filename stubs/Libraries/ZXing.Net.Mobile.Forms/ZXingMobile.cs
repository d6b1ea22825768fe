// Stands in for ZXing.Net.Mobile: scanner page (the device host hands it a picture or a read code), barcode image view and writer; ZXing.Net encodes and decodes, SkiaSharp reads and writes pictures.
using System;
using System.Collections.Generic;
using System.IO;
using SkiaSharp;
using Xamarin.Forms;
using ZXing.Common;
using ZXing.Rendering;

namespace ZXing.Mobile
{
    public class MobileBarcodeScanningOptions
    {
        public List<BarcodeFormat> PossibleFormats { get; set; } = new List<BarcodeFormat>();
        public int DelayBetweenContinuousScans { get; set; } = 1000;
        public bool? TryHarder { get; set; }
    }

    /// <summary>Encodes a code into pixels (the device's bitmap).</summary>
    public class BarcodeWriter : BarcodeWriter<PixelData>
    {
        public BarcodeWriter()
        {
            Renderer = new PixelDataRenderer();
        }
    }

    static class Pictures
    {
        /// <summary>Reads a picture into the BGRA pixels ZXing reads codes from.</summary>
        public static Result Decode(string path, MobileBarcodeScanningOptions options)
        {
            using (var decoded = SKBitmap.Decode(path))
            using (var bitmap = decoded?.Copy(SKColorType.Bgra8888))
            {
                if (bitmap == null)
                    return null;
                var reader = new BarcodeReaderGeneric { AutoRotate = true };
                reader.Options.TryHarder = options?.TryHarder ?? true;
                if (options?.PossibleFormats?.Count > 0)
                    reader.Options.PossibleFormats = options.PossibleFormats;
                return reader.Decode(bitmap.Bytes, bitmap.Width, bitmap.Height, RGBLuminanceSource.BitmapFormat.BGRA32);
            }
        }

        /// <summary>Writes BGRA pixels as a PNG.</summary>
        public static byte[] ToPng(PixelData pixels)
        {
            var info = new SKImageInfo(pixels.Width, pixels.Height, SKColorType.Bgra8888, SKAlphaType.Premul);
            using (var bitmap = new SKBitmap(info))
            {
                System.Runtime.InteropServices.Marshal.Copy(pixels.Pixels, 0, bitmap.GetPixels(), pixels.Pixels.Length);
                using (var data = bitmap.Encode(SKEncodedImageFormat.Png, 100))
                    return data.ToArray();
            }
        }
    }
}

namespace ZXing.Net.Mobile.Forms
{
    using ZXing.Mobile;

    public class ZXingScannerPage : ContentPage
    {
        readonly MobileBarcodeScanningOptions _options;
        DateTime _lastScan = DateTime.MinValue;

        public delegate void ScanResultDelegate(Result result);

        public ZXingScannerPage(MobileBarcodeScanningOptions options = null, View customOverlay = null)
        {
            _options = options ?? new MobileBarcodeScanningOptions();
            Content = customOverlay;
        }

        public event ScanResultDelegate OnScanResult;

        public bool IsScanning { get; set; } = true;
        public bool IsAnalyzing { get; set; } = true;
        public bool DefaultOverlayShowFlashButton { get; set; }

        /// <summary>The camera runs while the page is shown.</summary>
        protected override void OnAppearing()
        {
            base.OnAppearing();
            IsScanning = true;
        }

        protected override void OnDisappearing()
        {
            IsScanning = false;
            base.OnDisappearing();
        }

        public void PauseAnalysis() => IsAnalyzing = false;

        public void ResumeAnalysis() => IsAnalyzing = true;

        /// <summary>
        /// The device host shows the camera a picture: a code ZXing reads in it is reported, as the
        /// camera reports a code it sees. Returns the code read, or null.
        /// </summary>
        public Result ScanPicture(string path)
        {
            var result = Pictures.Decode(path, _options);
            if (result != null)
                Report(result);
            return result;
        }

        /// <summary>The device host reports a code read by the camera (a camera read has result points).</summary>
        public void ScanText(string text, BarcodeFormat format = BarcodeFormat.QR_CODE) =>
            Report(new Result(text, null, new ResultPoint[0], format));

        void Report(Result result)
        {
            if (!IsScanning || !IsAnalyzing)
                return;
            if ((DateTime.UtcNow - _lastScan).TotalMilliseconds < _options.DelayBetweenContinuousScans)
                return;
            _lastScan = DateTime.UtcNow;
            OnScanResult?.Invoke(result);
        }
    }

    /// <summary>An image of the code, drawn by ZXing.Net.</summary>
    public class ZXingBarcodeImageView : Image
    {
        public static readonly BindableProperty BarcodeFormatProperty = BindableProperty.Create(nameof(BarcodeFormat), typeof(BarcodeFormat), typeof(ZXingBarcodeImageView),
            BarcodeFormat.QR_CODE, propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Draw());
        public static readonly BindableProperty BarcodeValueProperty = BindableProperty.Create(nameof(BarcodeValue), typeof(string), typeof(ZXingBarcodeImageView),
            propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Draw());
        public static readonly BindableProperty BarcodeOptionsProperty = BindableProperty.Create(nameof(BarcodeOptions), typeof(EncodingOptions), typeof(ZXingBarcodeImageView),
            propertyChanged: (b, o, n) => ((ZXingBarcodeImageView)b).Draw());

        public BarcodeFormat BarcodeFormat { get => (BarcodeFormat)GetValue(BarcodeFormatProperty); set => SetValue(BarcodeFormatProperty, value); }
        public string BarcodeValue { get => (string)GetValue(BarcodeValueProperty); set => SetValue(BarcodeValueProperty, value); }
        public EncodingOptions BarcodeOptions { get => (EncodingOptions)GetValue(BarcodeOptionsProperty); set => SetValue(BarcodeOptionsProperty, value); }

        void Draw()
        {
            if (string.IsNullOrEmpty(BarcodeValue))
            {
                Source = null;
                return;
            }
            var writer = new BarcodeWriter { Format = BarcodeFormat, Options = BarcodeOptions ?? new EncodingOptions { Width = 300, Height = 300 } };
            var png = Pictures.ToPng(writer.Write(BarcodeValue));
            Source = ImageSource.FromStream(() => new MemoryStream(png));
        }
    }
}

namespace ZXing.Net.Mobile.Android
{
    public static class PermissionsHandler
    {
        /// <summary>The activity passes on the answers to its permission requests; the camera needs none here.</summary>
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, global::Android.Content.PM.Permission[] grantResults)
        {
        }
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
