/*
 * Supplies the "StatusIcon" property adapter for browsable objects in the online tree.
 * IsResponsible checks the property name and the browsable's type name against a fixed set of
 * folder, unit and tag table types. GetPropertyAdapter checks only the property name and whether
 * the browsable is an ICoreObject. The type filter therefore lives only in IsResponsible, and
 * every other property name gets no adapter.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainServices.OnlineTreeService;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Presentation.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    /// <summary>
    /// Service provider for online property adapters
    /// </summary>
    internal class OnlinePropertyAdapterProviderDlc : DlcBase, IOnlinePropertyAdapterProvider
    {
        /// <summary>
        /// Provides an implemented online property adapter.
        /// </summary>
        /// <param name="propertyName">Name of the property the adapter is required for.</param>
        /// <param name="browsable">browsabe object</param>
        /// <returns>The requested property adapter or null, if none could be found.</returns>
        public IPropertyAdapter GetPropertyAdapter(string propertyName, IBrowsable browsable)
        {
            // Only one case is handled, so any property name other than "StatusIcon", including
            // null, drops out of the switch and yields null.
            switch (propertyName)
            {
                case "StatusIcon":
                    {
                     // The adapter needs a core object, so a browsable that is not an ICoreObject
                     // gets no adapter rather than an exception.
                     ICoreObject co = browsable as ICoreObject;
                        // A new PropertyAdapterStatusIcon is built for each call; nothing is
                        // cached between requests.
                        return co == null ? null : new PropertyAdapterStatusIcon(co);
                    }
            }

            // Unknown property names end here with null, which the caller reads as "no adapter
            // found".
            return null;
        }

        /// <summary>
        /// Is called in order to test whether this instance is responsible for the given parameters
        /// </summary>
        /// <param name="propertyName">the name of the property to provide</param>
        /// <param name="browsableTypeInfo">the type of the browsable that property should be provided for</param>
        /// <returns>true, if this instance is responsible</returns>
        public bool IsResponsible(string propertyName, IBrowsableTypeInfo browsableTypeInfo)
        {
            // Responsibility is limited to the same single property name that GetPropertyAdapter
            // serves, so both methods agree on which names are handled.
            if (propertyName != "StatusIcon")
            {
                // Returning false here skips the type-name checks for every other property name.
                return false;
            }

            // A null type info gives false before TypeName is read. Most entries use
            // string.Equals, an ordinal, case-sensitive exact match. For example
            // "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder.Subfolder" matches,
            // but a differently cased name or one with extra text does not. The last two entries
            // use StartsWith instead, so any type name that begins with either of those two texts
            // matches whatever follows it. A new folder type must be added here before it receives
            // a status icon.
            return
                browsableTypeInfo != null &&
                (browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SystemBlocksFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.WebServerFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramResourcesFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ReportSystemErrorFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.FunctionChartFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyResourcesFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyIODataBlocksFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyCompilerBlocksFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SystemBlocksFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.WebServerFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramResourcesFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ReportSystemErrorFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.FunctionChartFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyResourcesFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyIODataBlocksFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SafetyCompilerBlocksFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.SystemDataTypeFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Welrator.Lang.Model.ProgUnit.UnitData") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramUnitsFolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ProgramUnitsFolder.Subfolder") ||
                 browsableTypeInfo.TypeName.Equals("Siemens.Automation.DomainModel.FolderData.ControllerTagsOnlineFolder") ||
                 browsableTypeInfo.TypeName.StartsWith("Siemens.Automation.DomainModel.EAMTZTagTableData") ||
                 browsableTypeInfo.TypeName.StartsWith("Siemens.Welrator.Lang.Model.Blocks.OnlineEAMTZTagTableData"));
        }
    }
}
