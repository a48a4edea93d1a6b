/// <summary>
/// Trace levels numbered 1 to 3 from detail to error, with NONE set to 255, above all of them.
/// </summary>
public enum mEDD_Trace_Level
{
	EDD_TRACELEVEL_DETAIL = 1,
	EDD_TRACELEVEL_WARNING = 2,
	EDD_TRACELEVEL_ERROR = 3,
	EDD_TRACELEVEL_NONE = 255
}
