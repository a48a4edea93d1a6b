/*
 * Items are gathered in this list, and a subclass's drop writes them in one pass. Droppers are
 * linked into a chain through catenate. launch can run only once per dropper: it freezes the item
 * count, gives one Progress to the whole chain, raises the shared throttler count and calls drop.
 * drop must end by calling final, which lowers that count, reports completion and launches the
 * next dropper, so launching the head drives the whole chain. Failures become a PvssMgrException
 * that is sent through replyOnAbort rather than thrown.
 */
using System;
using System.Collections.Generic;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Cns;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	[System.Reflection.DefaultMember("Item")]
	abstract class DropperBase<tColl> : List<tColl>, IDropper
	where tColl : class
	{
		/// <summary>
		/// Import replies that markForUpdate updates; null until loadForUpdate stores them.
		/// </summary>
		ImportDpRpl[] m_ArrImportDpReply;
		/// <summary>
		/// Next dropper in the chain, set at most once by catenate and launched by final.
		/// </summary>
		IDropper m_Catenate;
		Progress m_Progress;
		protected IInvCascadeServer m_InvSrv;
		protected String m_Type;
		protected Int32 m_DropCount;
		protected Int32 m_DropIndex;
		protected Int32 m_IndxOnGoing;

		public DropperBase(IInvCascadeServer invSrv, String type)
		{
			m_ArrImportDpReply = null;
			m_Catenate = null;
			m_Progress = null;
			m_InvSrv = invSrv;
			m_Type = type;
			// -1 marks a dropper that has not been launched; launch replaces it with Count and
			// refuses any later call.
			m_DropCount = -1;
			m_DropIndex = 0;
			m_IndxOnGoing = 0;
			m_InvSrv.increment(true);
		}

		public virtual String Type { get { return m_Type; } }

		public virtual IDropper Next { get { return m_Catenate; } }

		public virtual void launch(VisitFmt vfTrace, Progress progress)
		{
			const Boolean v = true;
			IInvCascadeServer invSrv = m_InvSrv;
			PvssMgrException pvssException = null;
			Boolean executed = false;
			try
			{
				// A second launch reaches the else branch, whose CnsMngrDropperIncomplete
				// exception is caught below and passed to replyOnAbort.
				if (-1 == m_DropCount)
				{
					m_DropCount = Count;
					if (!Object.ReferenceEquals(null, progress))
					{
						IDropper dropper = this;
						while (!Object.ReferenceEquals(null, dropper))
						{
							progress.m_Max = dropper.Count + progress.m_Max;
							dropper.setProgress(progress);
							dropper = dropper.Next;
						}
					}

					// If no trace is passed in, a conditional one is made here, and executed
					// records that this call must close it at the end.
					if (Object.ReferenceEquals(null, vfTrace))
					{
						vfTrace = TrcExt.NewVfConditional(invSrv.TrcExt, invSrv, "{0}::launch: PvssCount += {1}",
							new Object[] { m_Type, m_DropCount });
						executed = (!Object.ReferenceEquals(null, vfTrace));
					}
					else vfTrace.Newline("{0}::launch: PvssCount += {1}", new Object[] { m_Type, m_DropCount });

					Int32 dropCount = m_DropCount;
					// A positive count is added to the throttler before drop and removed again if
					// drop throws. An empty list skips drop and goes straight to final, so the
					// chain still moves on.
					if (dropCount > 0)
					{
						Dispatcher.s_Throttler.m_CountPvss += dropCount;
						try
						{
							drop(vfTrace);
						}
						catch
						{
							Dispatcher.s_Throttler.m_CountPvss -= dropCount;
							throw;
						}
					}
					else final(vfTrace);
				}
				else
				{
					Object[] options = new Object[0];
					throw PvssMgrException.CreateWithClientMessage(null,
						(int)CnsMgrException.cre.CnsMgrException_Kind.CnsMngrDropperIncomplete,
						options);
				}
			}
			catch (PvssMgrException excce)
			{
				pvssException = excce;
				TrcWrp.War(excce, invSrv);
			}
			catch (Exception e)
			{
				Object[] options = new Object[] { e.Message };
				pvssException =
					PvssMgrException.CreateWithClientMessage(e,
						(int)CnsMgrException.cre.CnsMgrException_Kind.CnsMngrDropperException, options);
				TrcWrp.Exc(e, invSrv);
			}

			if (!Object.ReferenceEquals(null, pvssException))
			{
				invSrv.replyOnAbort(pvssException);
			}

			if (v == executed)
			{
				TrcStatic.HardCallNoStack(invSrv.TrcExt);
			}
		}

		public abstract void drop(VisitFmt vfTrace);

		/// <summary>
		/// Sets the next dropper; a second call throws ApplicationException.
		/// </summary>
		public virtual void catenate(IDropper dropper)
		{
			if (Object.ReferenceEquals(null, m_Catenate))
			{
				m_Catenate = dropper;
			}
			else
			{
				throw new ApplicationException("Catenated already");
			}
		}

		public virtual void setProgress(Progress progress)
		{
			m_Progress = progress;
		}

		/// <summary>
		/// Stores the replies for markForUpdate, and throws once a next dropper has been catenated.
		/// </summary>
		public virtual void loadForUpdate(ImportDpRpl[] arrImportDpReply)
		{
			if (Object.ReferenceEquals(null, m_Catenate))
			{
				m_ArrImportDpReply = arrImportDpReply;
			}
			else
			{
				throw new ApplicationException("Loaded already");
			}
		}

		public virtual void markForUpdate(IEnumerable<DpVariant> enumDpVariants)
		{
			if (!Object.ReferenceEquals(null, m_ArrImportDpReply))
			{
				ImportDpRpl.UpdateForDpVariantArr(m_ArrImportDpReply, enumDpVariants);
			}
		}

		/// <summary>
		/// Subclasses call this at the end of drop. It subtracts m_DropCount from the throttler to
		/// match launch, calls replyWhenDone, then launches the next dropper with the same trace
		/// and a null progress.
		/// </summary>
		protected void final(VisitFmt vfTrace)
		{
			IInvCascadeServer invSrv = m_InvSrv;
			Boolean executed = false;
			if (Object.ReferenceEquals(null, vfTrace))
			{
				vfTrace = TrcExt.NewVfConditional(invSrv.TrcExt, invSrv, "{0}::final: PvssCount -= {1}",
					new Object[] {
						m_Type,
						m_DropCount
					});
				executed = (!Object.ReferenceEquals(null, vfTrace));
			}
			else vfTrace.Newline("{0}::final: PvssCount -= {1}",
				new Object[] {
					m_Type, m_DropCount });
			Dispatcher.s_Throttler.m_CountPvss -= m_DropCount;
			invSrv.replyWhenDone(true);
			if (!Object.ReferenceEquals(null, m_Catenate))
			{
				if (!Object.ReferenceEquals(null, vfTrace))
				{
					vfTrace.AppendFormat(" => launching next dropper={0}",
						new Object[] { m_Catenate.Type });
				}
				m_Catenate.launch(vfTrace, null);
			}
			if (executed) TrcStatic.HardCallNoStack(invSrv.TrcExt);
		}

		/// <summary>
		/// Adds count to the shared progress and notifies the server; a dropper without progress
		/// does nothing.
		/// </summary>
		protected void dropProgress(Int32 count)
		{
			if (!Object.ReferenceEquals(null, m_Progress))
			{
				m_Progress.m_Count += count;
				m_Progress.notifyProgress(m_InvSrv);
			}
		}
	}
}
