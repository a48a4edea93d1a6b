/*
 * Adds the quick-compare pop-up group to project navigator context menus, but only for selections
 * of document browsables. A mixed selection, a single object that is not an offline document
 * handle, or a multi-selection containing an online document handle gets no group. Offline
 * document handles, whether single or among several, also need the offline detailed compare
 * feature toggle. The menu group and its two commands are built the same way as in the library
 * menu extension, from fixed resource descriptions and command ids.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections;
using Siemens.Automation.FrameApplication.Menu;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Automation.FrameApplication.MetaData.MenuToolbar;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.Lang.SharedServices;

namespace Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare
{
    internal sealed class QuickCompareProjectNavigatorContextMenuExtension : IDynamicMenuExtension
    {
        /// <summary>
        /// The browsable type name that every selected object must report for the menu to be
        /// offered.
        /// </summary>
        const string c_DocumentBrowsableTypeName = "Siemens.Welrator.Lang.Documents.UI.Browsables.DocumentBrowsableTypeInfo";

        public void InitializeDynamicMenus(IDynamicGroupMenuItemStructure parentMenuStructure)
        {
            // A null menu structure or null command list adds nothing.
            if (parentMenuStructure == null || parentMenuStructure.CommandObjects == null)
            {
                return;
            }

            // ToList never returns null, so menuObjects is non-null from here on; an empty
            // selection skips the document check below.
            List<object> menuObjects = parentMenuStructure.CommandObjects.Cast<object>().ToList();

            if (menuObjects != null && menuObjects.Count >= 1)
            {
                // There is only for documents at the moment.
                bool allAreDocuments = !menuObjects.Exists(x => ((x as IBrowsable)?.GetBrowsableType().TypeName) != c_DocumentBrowsableTypeName);
                // Any object that is not an IBrowsable, or whose type name differs from the
                // constant, gives false here, so a single non-document in the selection removes
                // the whole menu.
                if (allAreDocuments == false) 
                {
                    return;
                }
            }
            
            // Unlike the library extension, the single object is reached through the IBrowsable
            // service, so the core object behind a browsable counts.
            ICoreObject singleCoreObject = TryGetSingleCoreObject(parentMenuStructure.CommandObjects);
            if (singleCoreObject == null)
            {
                // Exists is true as soon as at least one selected object's core object type is
                // named "OnlineDocumentHandleData". For example, two offline documents and one
                // online document get no menu.
                bool allAreOnlineDocuments = menuObjects.Exists(
                    x => ((x as IBrowsable).GetService<ICoreObject>()).GetObjectType().Name.Equals("OnlineDocumentHandleData"));
                if (allAreOnlineDocuments) 
                {
                    return;
                }
                
                // Also true when at least one offline document handle is present; with the toggle
                // off the menu is suppressed. For example, two offline documents with the toggle
                // on pass here and reach the group creation.
                bool allAreOfflineDocuments = menuObjects.Exists(
                    x => ((x as IBrowsable).GetService<ICoreObject>()).GetObjectType().Name.Equals("DocumentHandleData"));
                if (allAreOfflineDocuments && !FeatureToggles.FeatureNamedValueTypesOfflineDetailedCompare.IsFeatureEnabled()) 
                {
                    return;
                }

            }
        
            // A single selected object must be an offline document handle, so a single online
            // document handle gets no menu at this point.
            if (singleCoreObject != null && !singleCoreObject.GetObjectType().Name.Equals("DocumentHandleData"))
            {
                return;
            }

            // A single offline document handle still needs the feature toggle, like the
            // multi-selection case above.
            if (singleCoreObject != null && singleCoreObject.GetObjectType().Name.Equals("DocumentHandleData"))
            {
                if (!FeatureToggles.FeatureNamedValueTypesOfflineDetailedCompare.IsFeatureEnabled())
                    return;
            }

            // Reached, for example, by an empty command list, since every check above passes when
            // nothing is selected.
            CreateAndAddQuickCompareContextMenuGroup(parentMenuStructure);
        }

        /// <summary>
        /// Returns null for zero or several objects, for an object that is not an IBrowsable, and
        /// for a browsable without an ICoreObject service.
        /// </summary>
        private ICoreObject TryGetSingleCoreObject(IEnumerable commandObjects)
        {
            var commandObjectsCollection = commandObjects?.OfType<object>();
            if (commandObjectsCollection == null || commandObjectsCollection.Count() != 1)
            {
                return null;
            }

            var singleObject = commandObjectsCollection.First() as IBrowsable;
            if (singleObject == null)
            {
                return null;
            }

            if (!singleObject.TryGetService<ICoreObject>(out var coreObject))
            {
                return null;
            }

            return coreObject;
        }

	    private void CreateAndAddQuickCompareContextMenuGroup(IDynamicGroupMenuItemStructure parentMenuStructure)
        {
            // The group and its two commands match the library extension, so both menus run the
            // same command ids.
            DynamicPopUpGroupMenuItemParams quickCompareMenuGroupParams = CreateQuickCompareMenuGroupParams();
            IDynamicGroupMenuItemStructure quickCompareMenuGroup = parentMenuStructure.AddDynamicPopUpGroupMenuItem(quickCompareMenuGroupParams);

            DynamicCommandMenuItemParams selectAsLeftMenuItemParams = CreateSelectAsLeftMenuItemParams();
            quickCompareMenuGroup.AddDynamicCommandMenuItem(selectAsLeftMenuItemParams);

            DynamicCommandMenuItemParams compareWithMenuItemParams = CreateCompareWithMenuItemParams();
            quickCompareMenuGroup.AddDynamicCommandMenuItem(compareWithMenuItemParams);
        }

        private DynamicPopUpGroupMenuItemParams CreateQuickCompareMenuGroupParams()
		{
			return new DynamicPopUpGroupMenuItemParams (CreateBlockLogicLabelText ("QuickCompareMenuGroupLabel")) {
				NormalIcon = CreateBasicsIconDescription ("ICO_PE_TbCompare")
			};
		}

        private DynamicCommandMenuItemParams CreateSelectAsLeftMenuItemParams()
		{
			// Position 100 keeps "select left" above the compare command at 200.
			return new DynamicCommandMenuItemParams ("IECPL.BlockLogic.QuickCompare.SelectLeftObject", CreateBlockLogicLabelText ("QuickCompareSelectLeftObject")) {
				NormalIcon = CreateBlockLogicIconDescription ("ICO_SPL_QuickCmp_SelLeft"),
				HelpId = CreateHelpId ("14144"),
				Position = 100
			};
		}

        private DynamicCommandMenuItemParams CreateCompareWithMenuItemParams()
		{
			return new DynamicCommandMenuItemParams ("IECPL.BlockLogic.QuickCompare.CompareToLeftSelection", CreateBlockLogicLabelText ("QuickCompareToLeftSelection")) {
				NormalIcon = CreateBasicsIconDescription ("ICO_PE_CompareOffUnEqual"),
				HelpId = CreateHelpId ("14145"), 
				Position = 200
			};
		}

		private ResourceElementDescription CreateBlockLogicLabelText(string resourceId)
		{
			// Label texts are looked up by resource id in the block logic menu resource table of
			// the named assembly.
			return new ResourceElementDescription(
					resourceId,
					"Siemens.Welrator.PlcLanguages.BlockLogic.MenuService",
					"Siemens.Welrator.Lang.BlockLogic.dll");
		}

		private ResourceElementDescription CreateBlockLogicIconDescription(string resourceId)
		{
			return new ResourceElementDescription(
					resourceId,
					"Siemens.Welrator.PlcLanguages.BlockLogic.Icons",
					"Siemens.Welrator.Lang.BlockLogic.dll");
		}

		private ResourceElementDescription CreateBasicsIconDescription(string resourceId)
		{
			return new ResourceElementDescription(
					resourceId,
					"Siemens.Automation.Basics.Icons",
					"Siemens.Automation.Basics.dll");
		}

		private string CreateHelpId(string idNumber) {
            // "14145", for example, becomes "oh-hlp:MenuProgPLC/14145".
            return "oh-hlp:MenuProgPLC/" + idNumber;
        }
    }
}
