/*
 * Runs the upgrade consistency check on the selected object and on every object that is linked to
 * it through the inverse target link and passes a type filter. Execute gathers those linked
 * objects into a list, appends the selected object itself and hands the list to
 * CheckOnUpgradeSplObjects. That method opens one result node named after the selected object and
 * reuses a single CheckConsistencyService, swapping in a fresh logger for each object. It folds
 * each object's check into one boolean. ParentCell is redirected to the result node's cell while
 * the loop runs and is restored afterwards.
 */
#region Using directives

using System;

using System.Collections.Generic;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.CommonData;
using Siemens.Welrator.Lang.Model.Ide;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.Lang.Model.Project;
using Siemens.Welrator.Lang.Model.Records;
using Siemens.Welrator.Lang.Model.Structures;

using Siemens.Welrator.Lang.Consistency;
using Siemens.Welrator.Lang.Consistency.Consistency;
using Siemens.Welrator.Lang.Consistency.Framework;
using Siemens.Welrator.Lang.Consistency.IECPLModel;
using Siemens.Welrator.PlcLanguages.Consistency.Facade;
using Siemens.Welrator.PlcLanguages.Consistency.Settings;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

#endregion
namespace Siemens.Welrator.PlcLanguages.Consistency.Commands
{
    /// <summary>
    /// This command is targeted to check and repair consistency of selected Blockspace objects
    /// </summary>
    internal class DoCheckOnUpgrade : ConsistencyCommandTargetBase
    {        
        #region Construction and destruction
        public DoCheckOnUpgrade(IWorkingContext workingContext)
            : base(workingContext)
        {

        }
        #endregion
        #region Overrides to - ExecutableCommandTarget

        public override CommandResult Execute(ICommand command)
        {
            CommandResult result = new CommandResult(CommandReturnCodes.Succeeded);
            Int32 objectCount = command.CommandObjects.Count;
            if (objectCount == 0)
            {
                result.ReturnCode = CommandReturnCodes.ExecutionDenied;
                return result;
            }

            ICoreObject selectedUpgradeObject = GetSelectedCoreObject(command);
            IObjectTypeInfo[] filterForLinkedObjects = CreateFilterForLinkedObjects(selectedUpgradeObject);

            // The link query uses a filter that the base class builds from the selected object;
            // the using block disposes the collection once the check completes.
            using (ICoreObjectCollection coreObjectCollection = selectedUpgradeObject.TryGetLinkedObjects(TargetData.InverseTarget, 
                filterForLinkedObjects, GetLinkedObjectsFlags.LinkInverseIsEquallyValidCheck))
            {

                // Copies the collection's items into an independent list that can be extended.
                var selectedObjects = new List<ICoreObject>(((IEnumerable<ICoreObject>)coreObjectCollection.ToArray()));
                // The selected object is appended after all linked ones, so it is checked last and
                // is included even when nothing is linked.
                selectedObjects.Add(selectedUpgradeObject);

                // ReturnValue is true only if every object in the list passed.
                result.ReturnValue = CheckOnUpgradeSplObjects(selectedObjects, selectedUpgradeObject);
            }

            return result;
        }

        public override bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            ICoreObject coreObject = GetSelectedCoreObject(command);
            if (coreObject.IsTypeOf(typeof(TargetData)) || coreObject.IsTypeOf(typeof(BlockInterfaceBaseData)))
            {
                updateUI.Enabled = true;
            }
            return true;
        }

        public override string CommandIdentifier
        {
            get { return "IECPL.Consistency.DoCheckOnUpgrade"; }
        }
        #endregion
        #region Private methods

        private bool CheckOnUpgradeSplObjects(IList<ICoreObject> selectedObjects, ICoreObject target)
        {
            bool dataIsConsistent = true;
            Action<ICheckConsistencyInfo> logAction = LogInOutputWindow;

            var resultInfo = CheckConsistencyInfo.CreateSystemInfoNode(null, 
                MessageKind.CheckOnUpgrade, "Check on upgrade {0}", target.GetName());
            // Starts with the null logger; each pass of the loop replaces it before any check
            // runs.
            var filteredInfo = new CheckConsistencyService(CheckConsistencyLogger.NullLogger);

            // repair cell for CheckConsistency
            var oldParentCell = ParentCell;
            // Points ParentCell at the cell of the shared result node so each object's messages
            // nest under "Check on upgrade".
            ParentCell = LogInOutputWindowGetCell(resultInfo);

            foreach (ICoreObject coreObject in selectedObjects)
            {
                // Create a logger to summarize the CheckOnUpgrade result for this Block
                ICheckConsistencyLogger blockLogger = CheckConsistencyLogger.Create(resultInfo, 
                    logAction, GetLoggingNameForSplObject(coreObject));
                filteredInfo.SetLogger(blockLogger);

                // &= evaluates every check even after a failure; results true, false, true leave
                // dataIsConsistent false.
                dataIsConsistent &= new CheckConsistencyManager(CheckLocator).CheckOnUpgrade(coreObject, filteredInfo);

                logAction(blockLogger.RootInfoObject);
            }

            // The count includes the selected object, so three linked objects give 4.
            LogSummaryMessage(selectedObjects.Count, true);
            FeedbackContext.MakeMessageListViewsVisible();

            // restore feedback context 
            ParentCell = oldParentCell;

            return dataIsConsistent;
        }

        #endregion
    }
}
