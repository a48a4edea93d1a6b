namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Decides which download path is taken, for example in simulation.
    /// </summary>
    public enum DeviceType
    {
        IlDevice, //device with images
        NonIlDevice //non il device, i.e. devices without images
    }
}
