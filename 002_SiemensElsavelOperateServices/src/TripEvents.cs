/*
 * Codes for trip events, numbered without gaps from NoEvent at 0 to FileUpDownload at 0x12,
 * grouped by source such as HMI, keys, alarms and NCU.
 */
namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// The int base lets a code cast directly to and from its number.
	/// </summary>
	public enum TripEvents: int
	{
		NoEvent					     = 0x0000,
		HmiStartup           = 0x0001,
		HmiShutdown          = 0x0002,
		PlcCrash	           = 0x0003,
		
    KeyPressed           = 0x0004,
    KeyReleased          = 0x0005,
		
    AlarmComing          = 0x0006,
		AlarmAcknowledge     = 0x0007,
		AlarmGoing           = 0x0008,

		OpenWindowArea       = 0x0009,

		NcuChannelStatus     = 0x000A,
		NcuToolChange        = 0x000B,
    NcuToolChangeName    = 0x000C,
		NcuOverride          = 0x000D,
		
    WriteVariable        = 0x000E,
		
		NcuConnectionState   = 0x000F,
		NcuOperationMode     = 0x0010,
		PiCmd                = 0x0011,
    FileUpDownload       = 0x0012
	}
}
