/*
 * Adds a quick-compare pop-up group with "select left" and "compare to left" commands to a context
 * menu opened in a library view. A selection that is not exactly one core object, or a single
 * object that is not a library master copy, always gets the group. A single master copy gets it
 * only when its visible part exists and the detailed compare helper supports it. Two by-copy
 * document types are excluded entirely while the offline detailed compare feature toggle is off.
 * All labels, icons and help ids come from fixed resource descriptions built by small factory
 * methods.
 */
using System;
using System.Linq;
using Siemens.Automation.FrameApplication.Menu;
using Siemens.Automation.FrameApplication.MetaData.MenuToolbar;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Documents;
using Siemens.Welrator.Lang.Model.Documents;
using Siemens.Welrator.Lang.Compare.UI.DetailedCompare;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using System.Collections;
using Siemens.Welrator.Lang.SharedServices;
using Siemens.Automation.Basics.Extensions;

namespace Siemens.Welrator.Lang.Compare.UI.BlockCompare.QuickCompare
{
    internal sealed class QuickCompareLibraryContextMenuExtension : IDynamicMenuExtension
    {
        /// <summary>
        /// Taken once from the shared DetailedCompareHelper instance and used only to test master
        /// copies for support.
        /// </summary>
        readonly IDetailedCompareHelper m_Helper;

        private QuickCompareLibraryContextMenuExtension()
        {
            m_Helper = DetailedCompareHelper.Instance;
        }

        /// <summary>
        /// A null menu structure adds nothing.
        /// </summary>
        public void InitializeDynamicMenus(IDynamicGroupMenuItemStructure parentMenuStructure)
        {
            if (parentMenuStructure == null)
            {
                return;
            }

            // Command objects must themselves be ICoreObject. A browsable wrapper is not unwrapped
            // here, so such a selection counts as having no single core object.
            ICoreObject singleCoreObject = TryGetSingleCoreObject(parentMenuStructure.CommandObjects);
            if (singleCoreObject != null)
            {
                // The toggle check returns before any group is added, so by-copy documents get no
                // quick-compare entries while the feature is disabled.
                if (singleCoreObject.IsTypeOf(typeof(DocumentHandleDataByCopyTypeObject))||
                    singleCoreObject.IsTypeOf(typeof(DocumentDataByCopyVersionObject)))
                {
                    if (!FeatureToggles.FeatureNamedValueTypesOfflineDetailedCompare.IsFeatureEnabled())
                    {
                        return;
                    }
                }
            }

            // is this single selected object a library master copy or not?
            if (singleCoreObject == null || !singleCoreObject.IsTypeOf (typeof(LibraryMasterCopyData)))
            {
                // This branch covers multi-selection, empty selection and single objects that are
                // not master copies; in each case the group is added unconditionally.
                CreateAndAddQuickCompareContextMenuGroup(parentMenuStructure);
                return;
            }

            // A master copy is judged by its visible part. If none is found or it is unsupported,
            // no group is added and the method ends silently.
            ICoreObject visiblePartOfMonoMasterCopy = IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(singleCoreObject);
            if (visiblePartOfMonoMasterCopy != null &&
                m_Helper.IsSupportedElementFromLibrary(visiblePartOfMonoMasterCopy))
            {
                CreateAndAddQuickCompareContextMenuGroup(parentMenuStructure);
            }
        }

	    private ICoreObject TryGetSingleCoreObject(IEnumerable commandObjects)
	    {
            var commandObjectsCollection = commandObjects?.OfType<object>();
            // Count() enumerates the whole selection; with zero or two or more items the method
            // returns null.
            if (commandObjectsCollection == null || commandObjectsCollection.Count() != 1)
            {
                return null;
            }

            // A single item that is not an ICoreObject becomes null through the as cast.
            var singleObject = commandObjectsCollection.First() as ICoreObject;
            return singleObject;
	    }

        /// <summary>
        /// Builds one pop-up group and adds the two commands to it, not to the parent directly.
        /// </summary>
        private void CreateAndAddQuickCompareContextMenuGroup(IDynamicGroupMenuItemStructure parentMenuStructure)
        {
            DynamicPopUpGroupMenuItemParams quickCompareMenuGroupParams = CreateQuickCompareMenuGroupParams();
            IDynamicGroupMenuItemStructure quickCompareMenuGroup = parentMenuStructure.AddDynamicPopUpGroupMenuItem(quickCompareMenuGroupParams);

            DynamicCommandMenuItemParams selectAsLeftMenuItemParams = CreateSelectAsLeftMenuItemParams();
            // Position 100 for "select left" and 200 for "compare with" keep the select command
            // above the compare command.
            quickCompareMenuGroup.AddDynamicCommandMenuItem(selectAsLeftMenuItemParams);

            DynamicCommandMenuItemParams compareWithMenuItemParams = CreateCompareWithMenuItemParams();
            quickCompareMenuGroup.AddDynamicCommandMenuItem(compareWithMenuItemParams);
        }

        private DynamicPopUpGroupMenuItemParams CreateQuickCompareMenuGroupParams()
		{
			// The group label comes from the block logic menu resources and its icon from the
			// basics icon resources.
			return new DynamicPopUpGroupMenuItemParams (CreateBlockLogicLabelText ("QuickCompareMenuGroupLabel")) {
				NormalIcon = CreateBasicsIconDescription ("ICO_PE_TbCompare")
			};
		}

        private DynamicCommandMenuItemParams CreateSelectAsLeftMenuItemParams()
		{
			// The command id string links this item to the handler registered under that id, so it
			// must stay unchanged.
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
			// Resource id, resource table name and assembly name together locate the localized
			// label text.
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
			// Shared icons come from the basics assembly, unlike the block-logic-specific icon
			// used for "select left".
			return new ResourceElementDescription(
					resourceId,
					"Siemens.Automation.Basics.Icons",
					"Siemens.Automation.Basics.dll");
		}

		private string CreateHelpId(string idNumber) {
            // Prefixes the number with the help scheme, so "14144" becomes
            // "oh-hlp:MenuProgPLC/14144".
            return "oh-hlp:MenuProgPLC/" + idNumber;
        }
    }
}
