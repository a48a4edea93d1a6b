/*
 * Reports the compare state between an online block and its offline partner, and raises a
 * compare-state-changed event when that state may have moved. Change signals arrive three ways:
 * the online object's "IECPLCompareResult" property adapter, model-change reads on this object,
 * and model-change writes for SMC technology-object data blocks. The offline partner is looked up
 * through the online service on every access. CompareStateDetails then builds a pair or
 * single-object details object, depending on whether a partner is found.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.ObjectFrame.Notification;
using Siemens.Automation.Umac.Internal.LoadModules;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.Toolbox;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	internal sealed class OnlineOfflineStatus : OfflineOnlineStatusBase
	{
		/// <summary>
		/// Rejects a null explanation provider here, so StateExplanation never has to check for
		/// null later.
		/// </summary>
		internal OnlineOfflineStatus(ICoreObject coreObject, int serviceCookie, ICompareStateExplanationProvider onlineOfflineCopareStateExplanation, Func<Automation.Basics.IWorkingContext, bool> isPropertyAdapterStatusIconSupported)
			: base(coreObject, isPropertyAdapterStatusIconSupported)
		{
			if (onlineOfflineCopareStateExplanation == null)
				throw new ArgumentNullException(nameof(onlineOfflineCopareStateExplanation));

			m_CompareStateExplanationProvider = onlineOfflineCopareStateExplanation;
		}

		/// <summary>
		/// Start listening to events.
		/// </summary>
		protected override void FirstListenerAttached()
		{
			// The adapter may be absent, in which case no handler is attached and
			// LastListenerDetached has nothing to remove.
			IPropertyAdapter pa = CoreObject.TryGetPropertyAdapter(s_IECPLCompareResultPropertyName);
			if (pa != null)
			{
				pa.PropertyChanged += IECPLCompareResult_PropertyChanged;
				// The adapter is kept so that the same instance is unsubscribed later, even if a
				// fresh lookup would return another one.
				m_MonitoringAdapter = pa;
			}
		}

		/// <summary>
		/// Stop listening to events.
		/// </summary>
		protected override void LastListenerDetached()
		{
			if (m_MonitoringAdapter != null)
			{
				m_MonitoringAdapter.PropertyChanged -= IECPLCompareResult_PropertyChanged;
				// Clearing the field keeps a second detach from unsubscribing twice.
				m_MonitoringAdapter = null;
			}
		}

		protected override ICoreObject PartnerObject
		{
			get
			{
				// A deleted core object skips the online service, so the partner comes back null.
				ISplOnlineService onlineService = CoreObject.IsDeleted ? null : OnlineService;
				ICoreObject partnerObject = onlineService?.FindOfflineObject(CoreObject);
				// A partner that is found but already deleted counts as having no partner.
				if (partnerObject == null || partnerObject.IsDeleted)
				{
					return null;
				}

				return partnerObject;
			}
		}

		protected override IOfflineOnlineStatusDetails CompareStateDetails(ICoreObject thisObject, ICoreObject partnerObject, CompareStateExplanation reasonState, bool isCompareStateValid)
		{
			if (partnerObject == null)
			{
				// With no offline partner there is nothing to compare against, so the state is
				// fixed at Undefined.
				return new OfflineOnlineStatusDetailsForSingleObject(thisObject, OnlineCompareState.Undefined, reasonState, isCompareStateValid);
			}

			// The partner is passed as the offline object and this object as the online one,
			// matching FindOfflineObject above.
			return new OfflineOnlineStatusDetailsForObjectPair(partnerObject, thisObject, reasonState, isCompareStateValid, SignatureFacade.Instance);
		}

		protected override void OnModelChangedWrite(ModelChangeTypes modelChangeTypes,
			IModelChanges modelChanges)
		{
			IObjectChanges changes = modelChanges?.GetObjectChanges(CoreObject.Id);
			if (changes == null)
				return;

			ICoreObject selfObject = CoreObject != null && !CoreObject.IsDeleted ? CoreObject : null;
			// A deleted or null object gives an empty subtype, which fails the SMC prefix test
			// below.
			string selfObjectType = selfObject?.GetCoreSubtype() ?? string.Empty;

			#region SMC objects handling (we need to follow partner's changes, since online vs. offline of the StateMachine 
			//is controled by the SMC in offline)
			if (selfObjectType.StartsWith("DB.TO.SMC."))
			{
				if (changes.IsAttributesChanged)
				{
					foreach (IAttributeChange attrChange in changes.GetChangedAttributes())
					{
						// Returning on the first match fires the event at most once per
						// notification, even if several attributes changed.
						if (attrChange.AttributeName == "OwnCompareState")
						{
							FireCompareStateChangedEvent();
							return;
						}
					}
				}
			}
			#endregion
		}

		/// <summary>
		/// Always reports the state as valid.
		/// </summary>
		protected override bool StateValid => true;

		/// <summary>
		/// The provider is asked again on each read, so the explanation is never cached.
		/// </summary>
		protected override CompareStateExplanation StateExplanation => m_CompareStateExplanationProvider.GetStateExplanation();

		protected override void OnModelChangedRead(ModelChangeTypes modelChangeTypes,
			IModelChanges modelChanges)
		{
			IObjectChanges changes = modelChanges?.GetObjectChanges(CoreObject.Id);
			if (changes == null)
				return;

			// Creation and deletion both change whether a comparison is possible, so each fires
			// the event at once without inspecting attributes.
			if (changes.IsCreated)
			{
				FireCompareStateChangedEvent();
				return;
			}

			if (changes.IsDeleted)
			{
				FireCompareStateChangedEvent();
				return;
			}

			if (changes.IsAttributesChanged)
			{
				foreach (IAttributeChange attrChange in changes.GetChangedAttributes())
				{
					if (attrChange.AttributeName == "OwnCompareState")
					{
						FireCompareStateChangedEvent();
						return;
					}
				}
			}
		}

		private void IECPLCompareResult_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
		{
			// Any change of the compare-result property fires the event; the event arguments are
			// not inspected.
			FireCompareStateChangedEvent();
		}

		private const string s_IECPLCompareResultPropertyName = "IECPLCompareResult";

		private IPropertyAdapter m_MonitoringAdapter;

		private readonly ICompareStateExplanationProvider m_CompareStateExplanationProvider;
	}
}
