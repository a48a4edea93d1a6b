/*
 * Declares the steps of a library-creation workflow. Each library file is handled together with a
 * library name, and a separate call runs once all files are done. The library name is read from a
 * project XML document.
 */
using Siemens.Automation.Basics.Xml;
using Siemens.Automation.UserProjectManagement.BL.PmFiles;
using Siemens.Welrator.Lang.PlcLibrary.DOLInternal;


namespace Siemens.Welrator.Lang.Library.SystemLibrary.DOLInternal
{
   public interface IDocumentLibraryServiceCreateSysLibWorkflowIntegration
   {
      Result HandleLibraryFile(IFileInfoWrapper fileInfo, string libraryName);
      Result DoAfterAllLibraryFilesAreHandled();
      string GetLibraryName(SecureXmlDocument libProj);
   }
}
