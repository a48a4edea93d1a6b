using System.Runtime.InteropServices;

namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	/// <summary>
	///The type declaration of the C-Style callback function to report compiler messages.
	///To register a callback function, use the SetCompilerMessageNotify function.
	/// </summary>
	/// <param name="level">level The level assigned to the compiler message</param>
	/// <param name="message">message Short description of the finding as a UTF16 string. You must convert this into wchar_t[] before displaying it. You can convert it e.g. using Marshal.StringToHGlobalUni(String message).</param>
	/// <param name="message_number">message_number Number of the finding</param>
	/// <param name="file">file Source file name where the finding occured as a UTF16 string. You must convert this into wchar_t[] before displaying it. You can convert it e.g. using Marshal.StringToHGlobalUni(String file).</param>
	/// <param name="line_number">line_number Line number in the source file.</param>
	public delegate void DLG_CompilerMessageNotify(mEDD_CompileLogLevel level, string message, uint message_number, string file, uint line_number);
}
