/*
 * Consistency provider for code blocks shown in the textual interface editor, hooked into both
 * object checks and transaction checks. Both entry points first filter through CanDo: the object
 * must not be an annotation, must not be deleted or being deleted, and its business logic block
 * must be an ICodeBlock in textual view. Accepted objects go to Do, which validates its arguments
 * and runs a textual-editor consistency manager. That manager checks the block and then either
 * repairs it or reports errors. The transaction path never repairs, and both low-level hooks
 * report success without doing any work.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Automation.Basics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.TextualInterfaceEditor.Consistency;
using Utilities = Siemens.Welrator.Lang.PLInternal.BlockInterface.Utilities;

namespace Siemens.Welrator.Lang.Consistency.TextualInterfaceEditor
{
    internal class CheckAndRepair
        : BaseConsistencyProviderDlc, ICheckObject, ICheckOnTransaction
    {
        #region Constants

        /// <summary>
        /// The same identifier is used for both ComponentIdentifier and ComponentShortId.
        /// </summary>
        private const string s_ComponentIdentifier = "TE";

        #endregion

        internal CheckAndRepair()
        {
            ComponentIdentifier = s_ComponentIdentifier;
            ComponentShortId = s_ComponentIdentifier;
        }

        #region implement base class

        /// <summary>
        /// The clone is a new instance that must attach to the given context. A failed Attach
        /// throws instead of returning an unattached DLC.
        /// </summary>
        protected override IDlc CloneDlc([NotNull] IWorkingContext workingContext)
        {
            if (workingContext == null)
                throw new ArgumentNullException(nameof(workingContext));
            var dlc = new CheckAndRepair();
            if (!((IDlc) dlc).Attach(workingContext))
                throw new DlcManagerException("TextualInterfaceEditor CheckAndRepair.Attach method failed.");

            return dlc;
        }

        #endregion

        #region ICheckObject implementation

        /// <summary>
        /// The object-check path also rejects ControllerTargetData objects, which the transaction
        /// path does not exclude.
        /// </summary>
        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
        {
            if (splObject.TypeCategory == Category.Annotation)
                return false;

            if (splObject.CoreObj.IsTypeOf(typeof(ControllerTargetData)))
                return false;
            
            var coreObject = splObject.CoreObj;
            return CanDo(coreObject);
        }

        bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            return true;
        }

        bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
        {
            var coreObject = splObject.CoreObj;
            return Do(coreObject, repair, service);
        }

        #endregion

        #region ICheckOnTransaction implementation

        int ICheckOnTransaction.ProductId => 34;

        /// <summary>
        /// Transaction checks are registered only for the CodeBlockData type.
        /// </summary>
        IEnumerable<TypeId> ICheckOnTransaction.SupportedTypes
        {
            get { yield return CodeBlockData.TypeId; }
        }

        bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject,
            ICheckConsistencyService checkConsistencyService)
        {
            if (splObject.TypeCategory == Category.Annotation)
                return false;

            return CanDo(splObject.CoreObj);
        }

        bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            var coreObject = splObject.CoreObj;
            // Transaction checks always run with repair off, so they can only pass or report
            // errors.
            return Do(coreObject, false, service);
        }

        bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            return true;
        }

        #endregion

        #region Private Methods

        private bool CanDo(ICoreObject coreObject)
        {
            // Deleted or deleting objects are rejected before the business-logic lookup.
            if (coreObject.IsDeleted || coreObject.IsDeleting)
                return false;

            // A null result covers both a missing business logic block and one that is not a code
            // block.
            var blockLogic = IecplUtilities.GetBusinessLogicBlock(coreObject) as ICodeBlock;
            if (blockLogic == null)
                return false; //  This tool only works with the code block.
            return Utilities.IsTextualView(blockLogic.CoreObject);
        }

        private bool Do(ICoreObject coreObject, bool repair, ICheckConsistencyService service)
        {
            if (coreObject == null)
            {
                // The message names the requested operation, e.g. with repair set it reads "Cannot
                // execute "repair". Need a block to repair!".
                throw new
                    ArgumentNullException("coreObject",
                        $"Cannot execute \"{(repair ? "repair" : "check")}\". Need a block to {(repair ? "repair" : "check")}!");
            }

            if (service == null)
            {
                throw new ArgumentNullException("service",
                    $"Cannot execute \"{(repair ? "repair" : "check")}\". CheckConsistencyService is missing!");
            }

            return CheckRepairBlock(coreObject, repair, service);
        }

        /// <summary>
        /// The outcome is true when Check passes, and no repair is attempted then. If Check fails
        /// and repair is set, the result is Repair's result. If Check fails without repair, the
        /// errors are reported and the result is false.
        /// </summary>
        private bool CheckRepairBlock(ICoreObject coreObject, bool repair, ICheckConsistencyService service)
        {
            // Make sure that this tool is invoked only the code block.
            var block = IecplUtilities.GetBusinessLogicBlock(coreObject) as ICodeBlock;
            // This method resolves the block again itself and throws a ConsistencyException when
            // it is not a code block, rather than returning false as CanDo does.
            if (block == null)
                throw new ConsistencyException("Given core object is not a CodeBlock!");
            // Invoke check and repair in the consistency manager for text-based editor.
            var consistencyManager = GetTextualEditorConsistencyManager(service, block, repair);
            if (consistencyManager.Check())
                return true;
            if (repair)
                return consistencyManager.Repair();
            consistencyManager.ReportErrors();
            return false;
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// The method is virtual, so a subclass can return a different manager. The repair flag is
        /// passed to the manager's constructor as well as steering CheckRepairBlock.
        /// </summary>
        protected virtual ITextualEditorConsistencyManager GetTextualEditorConsistencyManager(
            ICheckConsistencyService service, ICodeBlock codeBlock, bool repair)
        {
            if (service == null)
                throw new ArgumentNullException(nameof(service));
            return new TextualEditorConsistencyManager(service.Logger, codeBlock, repair);
        }

        #endregion
    }
}
