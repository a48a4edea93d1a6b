/*
 * Creates and caches property adapters for two property names, "OnlineOwnCompareState" and
 * "IECPLCompareResult", keyed first by the browsable and then by the name. For
 * "OnlineOwnCompareState" the browsable's type name chooses the source. Listed folder types get a
 * summary-state adapter. Tag table types get an adapter from an offline/online status business
 * logic object, but only when the PLC supports online tag tables. Every other type gets the
 * adapter from the object's ISplSwUnit unit service. For "IECPLCompareResult" a
 * PropertyAdapterIECPLCompareResult is built for seven model types. Only non-null adapters that
 * reach the end of the method are cached; other property names yield null.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    using System;

    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.Collections.Generic;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.BusinessLogic;
    using Siemens.Welrator.Lang.Model.Blocks;
    using Siemens.Welrator.Lang.Model.Documents;
    using Siemens.Welrator.Lang.Model.ProgUnit;
    using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
    using Siemens.Welrator.PlcLanguages.Model.ProgramSources;
    using Siemens.Welrator.PlcLanguages.ProgramSource;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    public class PropertyAdapterProvider : DlcBase, IGenericPropertyAdapterProvider
    {
        /// <summary>
        /// Two-level cache: browsable, then property name, then adapter. Nothing in this class
        /// removes entries, so cached adapters live as long as the provider. For example, a first
        /// call with "IECPLCompareResult" and a CodeBlockData object creates the adapter and adds
        /// both levels; a second call returns the same instance from the inner dictionary.
        /// </summary>
        private readonly PEDictionary<IBrowsable, PEDictionary<string, IPropertyAdapter>> m_BrowsablePropertyAdapters =
            new PEDictionary<IBrowsable, PEDictionary<string, IPropertyAdapter>>();

        /// <summary>
        /// Gets a property adapter for the given property name and the corresponding browsable.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="browsable">The browsable.</param>
        /// <returns>The property adapter.</returns>
        /// <exception cref="System.ArgumentNullException">true</exception>
        public IPropertyAdapter GetPropertyAdapter(string propertyName, IBrowsable browsable)
        {
            // Only the browsable is checked for null. propertyName is used as the inner dictionary
            // key as given.
            if (browsable is null)
            {
                throw new ArgumentNullException(nameof(browsable));
            }

            var isFound = m_BrowsablePropertyAdapters.TryGetValue(
                browsable,
                out var propertyAdapters);
            if (!isFound)
            {
                // The new inner dictionary is not registered yet. It is added to the outer cache
                // further down, only once an adapter is found, so failed lookups leave no empty
                // entries behind.
                propertyAdapters = new PEDictionary<string, IPropertyAdapter>();
            }

            IPropertyAdapter propertyAdapter = null;
            // A cache hit skips all type checks and returns the stored adapter.
            if (propertyAdapters.TryGetValue(propertyName, out propertyAdapter) == false)
            {
                // The type name drives the inner switch for "OnlineOwnCompareState".
                var browsableTypeInfo = browsable.GetBrowsableType();

                switch (propertyName)
                {
                    case "OnlineOwnCompareState":
                        switch (browsableTypeInfo.TypeName)
                        {
                            case "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder":
                            case "Siemens.Automation.DomainModel.FolderData.FunctionChartFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ProgramBlocksFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.FunctionChartFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyIODataBlocksFolder":
                            case "Siemens.Automation.DomainModel.FolderData.TechnologicalParamFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.ControllerDataTypeFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyIODataBlocksFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder":
                            case "Siemens.Automation.DomainModel.FolderData.SystemDataTypeFolder":

                            case "Siemens.Automation.DomainModel.FolderData.SystemBlocksFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ProgramUnitsFolder":
                            case "Siemens.Automation.DomainModel.FolderData.WebServerFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ProgramResourcesFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ReportSystemErrorFolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyResourcesFolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyCompilerBlocksFolder":
                            case "Siemens.Automation.DomainModel.FolderData.ControllerTagsOnlineFolder":
                            case "Siemens.Automation.DomainModel.FolderData.SystemBlocksFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.ProgramUnitsFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.WebServerFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.ProgramResourcesFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.ReportSystemErrorFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyResourcesFolder.Subfolder":
                            case "Siemens.Automation.DomainModel.FolderData.SafetyCompilerBlocksFolder.Subfolder":
                                // Top-level folders and their subfolders get a summary-state
                                // adapter, but only when the browsable is also an
                                // IServiceProvider. Otherwise the adapter stays null and nothing
                                // is cached.
                                if (browsable is IServiceProvider)
                                {
                                    propertyAdapter =
                                        new PropertyAdapterSummaryState(browsable);
                                }

                                break;
                            case "Siemens.Welrator.Lang.Model.Blocks.OnlineEAMTZTagTableData":
                            case "Siemens.Automation.DomainModel.EAMTZTagTableData":
                            case "Siemens.Automation.DomainModel.EAMTZTagTableData.Default":
                                if (browsable is ICoreObject coreObject)
                                {
                                    var iecPlcInfo =
                                        coreObject.GetTargetInfo();
                                    // If there is no target info, or its feature set lacks online
                                    // tag table support, the break leaves the adapter null.
                                    if (iecPlcInfo is null ||
                                        !((IPLCInfo)iecPlcInfo).GetFeatureSet<IExternalFeatureSet>()
                                            .IsOnlineTagTableSupported)
                                    {
                                        break;
                                    }

                                    const string offlineOnlineStatusBLFactory =
                                        "Welrator.PlcLanguages.Online.OfflineOnlineStatusBLFactory";
                                    // Prefers the working context of the project's environment
                                    // root object. If the project context or its root object is
                                    // missing, it falls back to WorkingContext.
                                    var workingContext =
                                        (WorkingContext.GetProjectContext()
                                             ?.EnvironmentRootObject?.GetWorkingContext()) ??
                                        WorkingContext;
                                    // An already cached factory DLC is reused before a new load is
                                    // requested.
                                    var dlc =
                                        workingContext.DlcManager
                                            .FindCachedDlc(offlineOnlineStatusBLFactory) ??
                                        workingContext.DlcManager.Load(
                                            offlineOnlineStatusBLFactory);
                                    var businessLogicDlc =
                                        dlc as IBusinessLogicObjectFactory;
                                    var businessLogicObject = businessLogicDlc?.CreateBusinessLogicObject(
                                                              browsable as ICoreObject,
                                                              -1);

                                    // If there is no business logic object or it offers no
                                    // IPropertyContainerExtender, the method returns null
                                    // immediately.
                                    var propertyContainer =
                                        businessLogicObject != null
                                            ? DlcExtensions.GetService<IPropertyContainerExtender>(businessLogicObject)
                                            : null;
                                    if (propertyContainer == null)
                                    {
                                        return null;
                                    }

                                    // This return bypasses the cache. Each call for a tag table
                                    // therefore creates a new business logic object and hands back
                                    // that container's adapter for the requested name.
                                    return propertyContainer[propertyName];
                                }

                                break;
                            case "Siemens.Automation.DomainModel.FolderData.ControllerTagsFolder.Subfolder":
                                // Unlike the folders above, controller tag subfolders also require
                                // online tag table support before they get a summary-state
                                // adapter.
                                if (browsable is ICoreObject controllerTagsFolder)
                                {
                                    var iecPlcInfo =
                                        controllerTagsFolder.GetTargetInfo();
                                    if (iecPlcInfo is null ||
                                        !((IPLCInfo)iecPlcInfo).GetFeatureSet<IExternalFeatureSet>()
                                            .IsOnlineTagTableSupported ||
                                        !(browsable is IServiceProvider))
                                    {
                                        break;
                                    }

                                    propertyAdapter =
                                        new PropertyAdapterSummaryState(browsable);
                                }

                                break;
                            default:
                                // Any other type name takes the adapter registered under the same
                                // property name in the property container of the object's
                                // ISplSwUnit unit service. Without a unit service the result is
                                // null.
                                var unitService =
                                    (browsable as ICoreObject).GetUnitService<ISplSwUnit
                                    >();
                                if (unitService != null)
                                {
                                    propertyAdapter = unitService
                                                      .GetService<IPropertyContainer>()[
                                                          propertyName];
                                }
                                else
                                {
                                    propertyAdapter = null;
                                }

                                break;
                        }

                        break;

                    case "IECPLCompareResult":
                        // A compare-result adapter is made only for core objects of one of the
                        // seven listed model types. For any other browsable the result is null.
                        if (browsable is ICoreObject iecPlComparerCoreObject &&
                            (iecPlComparerCoreObject
                                 .IsTypeOf(typeof(EAMTZTagTableData))
                             || iecPlComparerCoreObject
                                 .IsTypeOf(typeof(OnlineEAMTZTagTableData)) ||
                             iecPlComparerCoreObject
                                 .IsTypeOf(typeof(CodeBlockData))
                             || iecPlComparerCoreObject
                                 .IsTypeOf(typeof(DataBlockData)) ||
                             iecPlComparerCoreObject
                                 .IsTypeOf(typeof(UserTypeData)) ||
                             iecPlComparerCoreObject
                                 .IsTypeOf(typeof(DocumentHandleData)) ||
                             iecPlComparerCoreObject.IsTypeOf(
                                 typeof(UnitData))))
                        {
                            propertyAdapter =
                                new PropertyAdapterIECPLCompareResult(
                                    iecPlComparerCoreObject);
                        }

                        break;
                }

                // Both adapters built here and adapters taken from a unit service are cached. A
                // null result is not cached, so the same lookup is tried again on the next call.
                if (propertyAdapter != null)
                {
                    // The outer entry is registered on the browsable's first successful lookup,
                    // which avoids a duplicate key on later names for the same browsable.
                    if (isFound == false)
                    {
                        m_BrowsablePropertyAdapters.Add(
                            browsable,
                            propertyAdapters);
                    }

                    // The earlier TryGetValue miss guarantees the name is not yet present, so Add
                    // does not collide.
                    propertyAdapters.Add(propertyName, propertyAdapter);
                }
            }

            // Returns the cached or newly built adapter, or null when no case applied.
            return propertyAdapter;
        }
    }
}
