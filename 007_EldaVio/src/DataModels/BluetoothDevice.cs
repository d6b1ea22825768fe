namespace EldaVio.DataModels
{
    /// <summary>
    /// One beacon reading sent with a location message as Type;Id;BatteryVoltage;Temperature;Signal.
    /// </summary>
    public class BluetoothDevice
    {
        public string Type { get; set; }
        public string Id { get; set; }
        public float BatteryVoltage { get; set; }
        public double Temperature { get; set; }
        public int Signal { get; set; }
    }
}
