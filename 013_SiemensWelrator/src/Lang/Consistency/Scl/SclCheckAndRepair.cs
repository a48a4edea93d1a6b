/*
 * Plugs SCL code-block checking and repair into the consistency framework through three entry
 * points: explicit object checks, checks on flush and checks on transaction. Each entry point
 * filters candidates through the shared CanDo and routes the work through Do to CheckRepairBlock.
 * That method runs the check first into a temporary logger. It then either forwards the collected
 * problems to the service's logger or, in repair mode, starts a block repair when problems were
 * found. The low-level variants do nothing and report success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.IecPLCorrectness;
using Siemens.Welrator.PlcLanguages.SclPLL.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Scl
{
	class SclCheckAndRepair : BaseConsistencyProviderDlc, ICheckObject, ICheckOnFlush, ICheckOnTransaction
	{
		private const string c_ComponentIdentifier = "SCL";
		/// <summary>
		/// Created once per instance and reused for every block this instance checks.
		/// </summary>
		private SclConsistencyManager ConsistencyManager { get; }

		protected SclCheckAndRepair()
		{
			ComponentIdentifier = c_ComponentIdentifier;
			ComponentShortId = c_ComponentIdentifier;

			ConsistencyManager = new SclConsistencyManager(SclConsistencyManagerServices.Instance);
		}

		/// <summary>
		/// Each working context gets its own attached instance. A failed Attach is raised as
		/// DlcManagerException instead of returning an unattached instance.
		/// </summary>
		protected override IDlc CloneDlc(IWorkingContext workingContext)
		{
			if (workingContext == null)
			{
				throw new ArgumentNullException("workingContext");
			}

			var sclCheckAndRepair = new SclCheckAndRepair();

			if (!((IDlc)sclCheckAndRepair).Attach(workingContext))
			{
				throw new DlcManagerException("SclCheckAndRepair.Attach method failed.");
			}

			return sclCheckAndRepair;
		}

		#region interface ICheckObject

		bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			if(splObject.TypeCategory == Category.LibraryType)
			{
				// In this class no check is implemented for libraries.
				return false;
			}

			//Only exists to see the project in the tree
			if (splObject.CoreObj.IsTypeOf(typeof(Siemens.Automation.DomainModel.ControllerTargetData)))
				return false;

			// The ControllerTargetData exclusion above applies only to this entry point; the flush
			// and transaction paths go straight to CanDo.
			return CanDo((ICoreObject)splObject.CoreObj);
		}

		bool ICheckObject.Do(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
		{
			return Do((ICoreObject)splObject.CoreObj, repair, service);
		}

		bool ICheckObject.DoLowLevel(ISplObjectInfo splObject, bool repair, ICheckConsistencyService service)
		{
			// indicates success of operation
			return true;
		}

		#endregion interface ICheckObject

		#region interface ICheckOnFlush

		bool ICheckOnFlush.CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			if(splObject.TypeCategory == Category.LibraryType)
			{
				// In this class no check is implemented for libraries.
				return false;
			}

			return CanDo((ICoreObject)splObject.CoreObj);
		}

		bool ICheckOnFlush.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			// Flush checks always run in check mode and never repair.
			return Do((ICoreObject)splObject.CoreObj, false, service);
		}

		bool ICheckOnFlush.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			// indicates success of operation
			return true;
		}

		#endregion interface ICheckOnFlush

		#region interface ICheckOnTransaction

		int ICheckOnTransaction.ProductId
		{
			get
			{
				// This is the same product id that CheckRepairBlock passes when it looks up the
				// message provider.
				return 34;
			}
		}

		IEnumerable<Automation.ObjectFrame.Meta.TypeId> ICheckOnTransaction.SupportedTypes
		{
			get
			{
				// Transaction checks are requested only for objects of the code-block data type.
				yield return Siemens.Welrator.Lang.Model.Blocks.CodeBlockData.TypeId;
			}
		}

		bool ICheckOnTransaction.Do(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			return Do(splObject.CoreObj, false, service);
		}

		bool ICheckOnTransaction.DoLowLevel(ISplObjectInfo splObject, ICheckConsistencyService service)
		{
			return true;
		}

		bool ICheckOnTransaction.CanDo(ISplObjectInfo splObject, ICheckConsistencyService checkConsistencyService)
		{
			if (splObject.TypeCategory == Category.LibraryType)
			{
				// In this class no check is implemented for libraries.
				return false;
			}

			return CanDo(splObject.CoreObj);
		}
		#endregion interface ICheckOnTransaction


		private bool CanDo(ICoreObject coreObject)
		{
			// Deleted or deleting objects are skipped before their business logic block is
			// resolved.
			if (coreObject.IsDeleted || coreObject.IsDeleting)
			{
				return false;
			}

			if (!(IecplUtilities.GetBusinessLogicBlock(coreObject) is ICodeBlock))
			{
				return false;
			}

			// The object qualifies only if a collector seeded with just this object reports that
			// it contains it.
			var rootCollector = new SclBlocksCollector(new List<ICoreObject> { coreObject });
			return rootCollector.Contains(coreObject);
		}

		private bool Do(ICoreObject coreObject, bool repair, ICheckConsistencyService service)
		{
			// Both null checks name the requested operation in the message. For example,
			// repair=true gives: Cannot execute "repair". Need a block to repair!
			if (coreObject == null)
			{
				throw new ArgumentNullException("coreObject",
						string.Format("Cannot execute \"{0}\". Need a block to {0}!", repair ? "repair" : "check"));
			}

			if (service == null)
			{
				throw new ArgumentNullException("service",
					string.Format("Cannot execute \"{0}\". CheckConsistencyService is missing!", repair ? "repair" : "check"));
			}

			return CheckRepairBlock(coreObject, repair, service);
		}

		private bool CheckRepairBlock(ICoreObject coreObject, bool repair, ICheckConsistencyService service)
		{
			// Final messages go to the service logger through a facade bound to product 34 and the
			// SCL component.
			var consistencyLogger = new SclLoggerFacade(ConsistencyMessages.GetProvider(34, c_ComponentIdentifier), service.Logger);

			var codeBlockToCheck = IecplUtilities.GetBusinessLogicBlock(coreObject) as ICodeBlock;
			if (codeBlockToCheck == null)
			{
				throw new ConsistencyException("Given core object is not a CodeBlock!");
			}

			// Problems are gathered here first, so check mode can decide between failure and
			// success before anything reaches the real logger.
			var tempLogger = new SclTempConsistencyLogger();
			Check(codeBlockToCheck, tempLogger);

			if (!repair)
			{
				if (tempLogger.HasErrors)
				{
					foreach (SclConsistencyMessage message in tempLogger.ConsistencyMessages)
					{
						consistencyLogger.LogProblem(message.NetId, message.MessageId, message.MessageParameters);
					}
					return false;
				}

				consistencyLogger.ReportSuccess(null);
				return true;
			}
			
			// In repair mode the individual problems are not logged; only the repair outcome is. A
			// block without problems reports success without being repaired.
			if (tempLogger.HasErrors)
			{
				var repairMgr = new BlockRepair(new List<ICoreObject>() { coreObject });

				// The result comes from BlockRepair itself, and the block is not checked again
				// afterwards.
				if (repairMgr.Repair())
				{
					consistencyLogger.LogRepairSuccess();
					return true;
				}

				consistencyLogger.LogRepairError();
				return false;
			}

			consistencyLogger.ReportSuccess(null);
			return true;
		}

		/// <summary>
		/// Explicit interface for ConsistencyManager.Check in order to avoid that
		/// parameter list changes causes implicit interface changes.
		/// </summary>
		private void Check(ICodeBlock codeBlockToCheck, ISclConsistencyLogger consistencyLogger)
		{
			ConsistencyManager.Check(codeBlockToCheck, consistencyLogger);
		}
	}
}
