// Stand-in (part 014 sync): the system folder service of the language packages: a PLC's system folders by their kind (subtype).
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare
{
    public sealed partial class StandInSystemfolderService : AbstractDlc, IIECPLSystemfolderService, IIECPLSystemfolderServiceInternal
    {
        private const string ApplicationResourceFolder = "ApplicationResourceFolder";

        public dynamic IsApplicationResourcefolder(params object[] args)
        {
            var folder = (ICoreObject)args[0];
            return folder != null && (string)folder.GetCoreAttributes().Subtype == ApplicationResourceFolder;
        }

        /// <summary>Arguments: the PLC (or unit), the kind of system folder.</summary>
        public dynamic GetSystemfolder(params object[] args)
        {
            var container = (ICoreObject)args[0];
            return ((IEnumerable<ICoreObject>)container.GetChildren()).FirstOrDefault(child => (string)child.GetCoreAttributes().Subtype == (string)args[1]);
        }
    }
}
