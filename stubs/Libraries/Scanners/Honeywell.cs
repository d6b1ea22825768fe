// Stands in for Honeywell.AIDC.CrossPlatform: the device's built-in reader; the device host reports what it reads through BarcodeReader.ReportScan.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Honeywell.AIDC.CrossPlatform
{
    public class BarcodeReaderInfo
    {
        public BarcodeReaderInfo(string scannerName) => ScannerName = scannerName;

        public string ScannerName { get; }
    }

    public class BarcodeDataArgs : EventArgs
    {
        public BarcodeDataArgs(string data) => Data = data;

        public string Data { get; }
    }

    public class BarcodeReader
    {
        const string InternalScanner = "dcs.scanner.imager";
        static readonly List<BarcodeReader> OpenReaders = new List<BarcodeReader>();

        public BarcodeReader(string scannerName) => ScannerName = scannerName;

        public event EventHandler<BarcodeDataArgs> BarcodeDataReady;

        public string ScannerName { get; }
        public bool IsReaderOpened { get; private set; }
        public SettingKeys SettingKeys { get; } = new SettingKeys();
        public SettingValues SettingValues { get; } = new SettingValues();

        public static Task<IList<BarcodeReaderInfo>> GetConnectedBarcodeReaders() =>
            Task.FromResult<IList<BarcodeReaderInfo>>(new List<BarcodeReaderInfo> { new BarcodeReaderInfo(InternalScanner) });

        /// <summary>The device host reports a code the built-in scanner read; every open reader raises it.</summary>
        public static void ReportScan(string data)
        {
            List<BarcodeReader> readers;
            lock (OpenReaders)
                readers = new List<BarcodeReader>(OpenReaders);
            foreach (var reader in readers)
                reader.BarcodeDataReady?.Invoke(reader, new BarcodeDataArgs(data));
        }

        public Task<Result> OpenAsync()
        {
            lock (OpenReaders)
            {
                if (IsReaderOpened)
                    return Task.FromResult(new Result(Result.Codes.READER_ALREADY_OPENED));
                IsReaderOpened = true;
                OpenReaders.Add(this);
            }
            return Task.FromResult(new Result(Result.Codes.SUCCESS));
        }

        public Task<Result> CloseAsync()
        {
            lock (OpenReaders)
            {
                IsReaderOpened = false;
                OpenReaders.Remove(this);
            }
            return Task.FromResult(new Result(Result.Codes.SUCCESS));
        }

        /// <summary>Takes the reader settings; an unknown key is refused.</summary>
        public Task<Result> SetAsync(Dictionary<string, object> settings)
        {
            if (!IsReaderOpened)
                return Task.FromResult(new Result(Result.Codes.READER_NOT_OPENED));
            foreach (var key in settings.Keys)
                if (!SettingKeys.Contains(key))
                    return Task.FromResult(new Result(Result.Codes.INVALID_PARAMETER));
            return Task.FromResult(new Result(Result.Codes.SUCCESS));
        }

        public class Result
        {
            public Result(Codes code) => Code = code;

            public Codes Code { get; }

            public enum Codes { SUCCESS, READER_ALREADY_OPENED, READER_NOT_OPENED, INVALID_PARAMETER }
        }
    }

    public class SettingKeys
    {
        public string TriggerScanMode => "DEC_TRIGGER_SCAN_MODE";
        public string Code128Enabled => "DEC_CODE128_ENABLED";
        public string Code39Enabled => "DEC_CODE39_ENABLED";
        public string Ean8Enabled => "DEC_EAN8_ENABLED";
        public string Ean8CheckDigitTransmitEnabled => "DEC_EAN8_CHECK_DIGIT_TRANSMIT";
        public string Ean13Enabled => "DEC_EAN13_ENABLED";
        public string Ean13CheckDigitTransmitEnabled => "DEC_EAN13_CHECK_DIGIT_TRANSMIT";
        public string Interleaved25Enabled => "DEC_I25_ENABLED";
        public string Interleaved25MaximumLength => "DEC_I25_MAX_LENGTH";
        public string Postal2DMode => "DEC_POSTAL_2D_MODE";

        internal bool Contains(string key) => Array.IndexOf(new[] { TriggerScanMode, Code128Enabled, Code39Enabled, Ean8Enabled, Ean8CheckDigitTransmitEnabled,
            Ean13Enabled, Ean13CheckDigitTransmitEnabled, Interleaved25Enabled, Interleaved25MaximumLength, Postal2DMode }, key) >= 0;
    }

    public class SettingValues
    {
        public string TriggerScanMode_OneShot => "oneShot";
        public string Postal2DMode_Usps => "usps";
    }
}
