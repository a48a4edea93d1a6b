/*
 * Defines a single entry value, DD_ENTRY_ROOT, equal to 1.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_ENTRY
	{
		DD_ENTRY_ROOT = 1
	}
}
