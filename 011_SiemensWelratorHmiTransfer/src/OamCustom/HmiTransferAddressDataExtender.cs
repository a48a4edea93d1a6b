/*
 * Supplies display text for serial baud rates by inserting the rate digits into a localized format
 * string read from the DownloadService resources.
 */
using System.Text;
using System.Resources;
using Siemens.Welrator.HwConfiguration.Hmi.Model;


namespace Siemens.Welrator.Hmi.Transfer.OamCustom
{
    /// <summary>
    /// Returns the displayed text for address objects.
    /// </summary>
    internal static class HmiTransferAddressDataExtender
    {
        public static string GetString(this SerialBaudRateEnum value)
        {
            // A ResourceManager is created on each call. The resource text is used as a format
            // string whose first placeholder receives the digits.
            ResourceManager rm = new ResourceManager(typeof(DownloadService));

            string baudRateString = rm.GetString("Transfer_CustomComAddressValue_Text");
            string result = "";

            // Example: B19200 gives the resource text with "19200" inserted. Any value not listed
            // here leaves the result as an empty string.
            switch (value)
            {
                case SerialBaudRateEnum.B9600:
                    result = string.Format(baudRateString, "9600");
                    break;
                case SerialBaudRateEnum.B19200:
                    result = string.Format(baudRateString, "19200");
                    break;
                case SerialBaudRateEnum.B38400:
                    result = string.Format(baudRateString, "38400");
                    break;
                case SerialBaudRateEnum.B57600:
                    result = string.Format(baudRateString, "57600");
                    break;
                case SerialBaudRateEnum.B115200:
                    result = string.Format(baudRateString, "115200");
                    break;
            }

            return result;
        }
    }
}
