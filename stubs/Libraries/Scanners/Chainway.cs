// Stands in for Chainway's scanner SDK (DeviceAPI_Android): the built-in decoder; the device host reports what it reads through BarcodeDecoder.ReportScan.
using Android.Content;

namespace Com.Rscja.Deviceapi.Entity
{
    public class BarcodeEntity
    {
        public BarcodeEntity(string barcodeData) => BarcodeData = barcodeData;

        public string BarcodeData { get; }
    }
}

namespace Com.Rscja.Barcode
{
    using Com.Rscja.Deviceapi.Entity;

    public class BarcodeDecoder
    {
        static readonly BarcodeDecoder Decoder = new BarcodeDecoder();
        IDecodeCallback _callback;
        bool _open;

        BarcodeDecoder()
        {
        }

        internal static BarcodeDecoder Instance => Decoder;

        public interface IDecodeCallback
        {
            void OnDecodeComplete(BarcodeEntity entity);
        }

        /// <summary>The device host reports a code the built-in scanner read; it reaches the callback while the decoder is open.</summary>
        public static void ReportScan(string data)
        {
            var callback = Decoder._open ? Decoder._callback : null;
            callback?.OnDecodeComplete(new BarcodeEntity(data));
        }

        public bool Open(Context context)
        {
            _open = true;
            return true;
        }

        public void Close() => _open = false;

        public void SetDecodeCallback(IDecodeCallback callback) => _callback = callback;
    }

    public class BarcodeFactory
    {
        BarcodeFactory()
        {
        }

        public static BarcodeFactory Instance { get; } = new BarcodeFactory();

        public BarcodeDecoder BarcodeDecoder => BarcodeDecoder.Instance;
    }
}

namespace DeviceAPI_Android
{
    // Named in the app's using directives only.
    internal static class NamespaceMarker
    {
    }
}
