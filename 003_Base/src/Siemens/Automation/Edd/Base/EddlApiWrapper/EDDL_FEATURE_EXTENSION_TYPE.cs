/*
 * Its only member is 1, so the default value 0 has no name.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_FEATURE_EXTENSION_TYPE
	{
		DD_FEATURE_EXTENSION_TYPE_ACF = 1
	}
}
