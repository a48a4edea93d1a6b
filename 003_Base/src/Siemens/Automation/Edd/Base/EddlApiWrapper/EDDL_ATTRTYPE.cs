/*
 * Attribute data type codes stored as 32-bit unsigned values. The codes are not in declaration
 * order, so compare them by value, never by position.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_ATTRTYPE : uint
	{
		DDT_EMPTY = 0,
		DDT_UI1 = 17,
		DDT_I1 = 16,
		DDT_UI2 = 18,
		DDT_I2 = 2,
		DDT_UI4 = 19,
		DDT_I4 = 3,
		DDT_UI8 = 21,
		DDT_I8 = 20,
		DDT_R4 = 4,
		DDT_R8 = 5,
		DDT_BOOL = 11,
		DDT_BSTR = 8,
		DDT_DATE = 7,
		DDT_DURATION = 100,
		DDT_TIMEVALUE4 = 101,
		/// <summary>
		/// Computed as 0x2000 plus the DDT_UI1 code: 8192 + 17 = 8209 (0x2011).
		/// </summary>
		DDT_OCTET = 0x2000 + DDT_UI1,
		DDT_OBJECT = 69,
		DDT_ATTR = 70,
		DDT_TIME = 102,
		DDT_DATETIME = 103,
		DDT_TIMESPAN_T = 105,
		DDT_TIME_T = 106,
		DDT_OBJREF = 107,
		DDT_TIMEVALUE8 = 108
	}
}
