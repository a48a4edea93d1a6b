/*
 * HandleLibrary takes one library's working context and DoAfterAllLibrariesAreHandled takes none;
 * both return a Result.
 */
namespace Siemens.Welrator.Lang.PlcLibrary.DOLInternal
{
	using Siemens.Automation.Basics;
	using Siemens.Automation.ObjectFrame;
	using Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal;

	public interface IDocumentLibraryServiceMergeSysLibWorkflowIntegration
	{
		Result HandleLibrary(IWorkingContext workingContext);

		Result DoAfterAllLibrariesAreHandled();
	}
}
