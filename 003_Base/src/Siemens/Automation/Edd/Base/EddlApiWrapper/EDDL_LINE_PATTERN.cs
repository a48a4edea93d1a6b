/*
 * Line dash patterns numbered 1 to 8. SOLID is 1, so the default value 0 names no pattern.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_LINE_PATTERN
	{
		DD_LINE_PATTERN_SOLID = 1,
		DD_LINE_PATTERN_DASH = 2,
		DD_LINE_PATTERN_ROUND_DOT = 3,
		DD_LINE_PATTERN_SQUARE_DOT = 4,
		DD_LINE_PATTERN_DASH_DOT = 5,
		DD_LINE_PATTERN_LONG_DASH = 6,
		DD_LINE_PATTERN_LONG_DASH_DOT = 7,
		DD_LINE_PATTERN_LONG_DASH_DOT_DOT = 8
	}
}
