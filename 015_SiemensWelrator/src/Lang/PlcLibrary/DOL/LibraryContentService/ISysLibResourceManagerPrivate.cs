/*
 * Adds a settable core persistence for the library to the system library resource manager's
 * internal contract.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DOL.LibraryContentService
{
    internal interface ISysLibResourceManagerPrivate
        : ISysLibResourceManagerInternal
    {
        ICorePersistence LibPersistence { get; set; }        
    }
}
