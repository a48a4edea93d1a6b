/*
 * Menu styles, each a distinct power of two from 1 to 2048 with 4 skipped. Unlike EDDL_HANDLING,
 * this enum has no [Flags] attribute.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_MENU_STYLE
	{
		DD_STYLE_WINDOW = 1,
		DD_STYLE_DIALOG = 2,
		DD_STYLE_NO_UNIT = 8,
		DD_STYLE_CONTROL = 16,
		DD_STYLE_PAGE = 32,
		DD_STYLE_GROUP = 64,
		DD_STYLE_MENU = 128,
		DD_STYLE_TABLE = 256,
		DD_STYLE_PUSH_BUTTON = 512,
		DD_STYLE_SWITCH_BUTTON = 1024,
		DD_STYLE_WIZARD = 2048
	}
}
