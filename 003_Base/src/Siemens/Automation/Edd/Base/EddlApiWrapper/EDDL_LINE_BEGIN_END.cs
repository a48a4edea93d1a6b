/*
 * Line end cap styles numbered 0 to 12. DD_LINE_CAP_NONE is 0, so a default value means no cap.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_LINE_BEGIN_END
	{
		DD_LINE_CAP_NONE = 0,
		DD_LINE_CAP_ROUND = 1,
		DD_LINE_CAP_ARROW_OPEN = 2,
		DD_LINE_CAP_ARROW_FILLED = 3,
		DD_LINE_CAP_ARROW_EMPTY = 4,
		DD_LINE_CAP_SQUARE_EMPTY = 5,
		DD_LINE_CAP_SQUARE_FILLED = 6,
		DD_LINE_CAP_CIRCLE_EMPTY = 7,
		DD_LINE_CAP_CIRCLE_FILLED = 8,
		DD_LINE_CAP_DIAMOND_EMPTY = 9,
		DD_LINE_CAP_DIAMOND_FILLED = 10,
		DD_LINE_CAP_PIPE = 11,
		DD_LINE_CAP_ARROW_IN_FILLED = 12
	}
}
