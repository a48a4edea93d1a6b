/*
 * Answers the grid's questions about adding new objects: which column carries the prompt, what
 * prompt text it shows, and what object results, which here is always none.
 */
using Siemens.Automation.FrameApplication.BrowsableGridSupport;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.BrowsableGrid
{
   internal class BrowsableCreateNewObjectSupport: ICreateNewObjectSupport
   {
      #region ICreateNewObjectSupport Members

      public IBrowsable CreateNewObject(ICommandProcessor commandProcessor)
      {
         return null;
      }

      public string GetPromptColumnIdentifier()
      {
         return "Column Name";
      }

      public MultiLanguageString GetPromptText()
      {
        // The prompt text is looked up by resource id in the named resource set of the named
        // assembly.
        return new MultiLanguageString("COM_AddNewColumnResX", "Siemens.Welrator.Hmi.WinCCIDB.Common", "Siemens.Welrator.Hmi.WinCCIDB.Common.Resources");        
      }

      #endregion
    }
}
