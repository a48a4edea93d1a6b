/*
 * Plain data holder with three settable properties and no logic; strings start null,
 * Iscomboboxitem false.
 */
namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    internal class LoadMessageData
    {
        public LoadMessageData() { }

        public string MessageId { get; set; }

        public string InputValue { get; set; }

        public bool Iscomboboxitem { get; set; }

    }
}
