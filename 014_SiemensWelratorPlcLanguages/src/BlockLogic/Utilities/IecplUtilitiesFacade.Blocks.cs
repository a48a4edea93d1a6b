// Sibling-logic stand-in (part 014): the business logic block of a core object, as the utilities facade hands it out.
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Utilities
{
    public partial class IecplUtilitiesFacade
    {
        /// <summary>The block (or data type) logic of the object: its IEC PL business logic object.</summary>
        public dynamic GetBusinessLogicBlock(ICoreObject coreObject) => IecplUtilities.GetIECPLObject(coreObject);
    }
}
