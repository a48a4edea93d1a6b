/*
 * Floating-point classes numbered 1 to 5. The default value 0 is unnamed.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_FP_CLASS
	{
		DD_FP_CLASS_INFINITE = 1,
		DD_FP_CLASS_NAN = 2,
		DD_FP_CLASS_NORMAL = 3,
		DD_FP_CLASS_SUBNORMAL = 4,
		DD_FP_CLASS_ZERO = 5
	}
}
