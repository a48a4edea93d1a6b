/*
 * Holds a single switch whose value is int.MaxValue.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_COMPILER_SWITCH
	{
		NO_HALT_ON_ERROR = 2147483647
	}
}
