/*
 * Chart sizes, each a distinct power of two from 1 to 128, where a larger size has a larger value.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_CHART_SIZE
	{
		DD_CHART_XXX_SMALL = 1,
		DD_CHART_XX_SMALL = 2,
		DD_CHART_X_SMALL = 4,
		DD_CHART_SMALL = 8,
		DD_CHART_MEDIUM = 16,
		DD_CHART_LARGE = 32,
		DD_CHART_X_LARGE = 64,
		DD_CHART_XX_LARGE = 128
	}
}
