/*
 * Method run modes as 16-bit values 0 to 2. DDRM_NORMAL is the default.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_METHOD_RUNMODE : ushort
	{
		DDRM_NORMAL = 0,
		DDRM_ACTION = 1,
		DDRM_ABORT_METHOD = 2
	}
}
