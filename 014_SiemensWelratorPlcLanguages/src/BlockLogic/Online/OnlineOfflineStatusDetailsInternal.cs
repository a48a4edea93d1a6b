/*
 * Supplies the status-details objects for online/offline comparison in three forms. One covers an
 * online object with an offline partner, one covers a single object with a fixed compare state,
 * and one covers a deleted object with constant values. The pair form reads the live compare
 * result from the online object's "IECPLCompareResult" property adapter on each access. It answers
 * the remaining questions from that result, from a lazily loaded compare manager, from structure
 * signatures and from fingerprints. It also picks either the online or the offline code-modified
 * timestamp as the TIS signature.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.BlockInterface.DOL.Services.MemoryLayoutSignature;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Toolbox.Tia;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	#region OfflineOnlineStatusDetailsForObjectPair classes
	internal sealed class OfflineOnlineStatusDetailsForObjectPair : IOfflineOnlineStatusDetails
	{
		private readonly ICoreObject m_OfflineObject;
		private readonly ICoreObject m_OnlineObject;

		private IIECPLCompareManager m_IECPLCompareManager;
		private readonly bool m_StatusValid;
		private readonly CompareStateExplanation m_StateReason;
		private readonly ISignatureFacade m_SignatureFacade;

		internal OfflineOnlineStatusDetailsForObjectPair(ICoreObject offlineObject, ICoreObject onlineObject, CompareStateExplanation stateReason, bool statusValid, ISignatureFacade signatureFacade)
		{
			if (offlineObject == null)
			{
				throw new ArgumentNullException(nameof(offlineObject));
			}

			if (onlineObject == null)
			{
				throw new ArgumentNullException(nameof(onlineObject));
			}

			m_OfflineObject = offlineObject;
			m_OnlineObject = onlineObject;
			m_StateReason = stateReason;
			m_StatusValid = statusValid;
			m_SignatureFacade = signatureFacade;
		}

		private IIECPLCompareManager IECPLCompareManager
		{
			get
			{
				if (m_IECPLCompareManager == null)
				{
					// Loaded only on first use; if loading yields null, the field stays null and
					// the load is retried on the next access.
					m_IECPLCompareManager =
						m_OnlineObject.TryLoadDlc<IIECPLCompareManager>(
							"Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.IECPLCompareManager");
				}

				return m_IECPLCompareManager;
			}
		}

		#region IOfflineOnlineObjectState interface

		OnlineCompareState IOfflineOnlineStatusDetails.CompareState => CompareState;
		CompareStateExplanation IOfflineOnlineStatusDetails.StateExplanation => m_StateReason;
		bool IOfflineOnlineStatusDetails.IsCompareStateValid => m_StatusValid;

		bool IOfflineOnlineStatusDetails.IsStatusPossible
		{
			get
			{
				// User and system data types never support status monitoring, whatever the compare
				// manager would say.
				if (m_OfflineObject.IsTypeOf(typeof(UserTypeData)) ||
					m_OfflineObject.IsTypeOf(typeof(SystemDatatypeData)))
				{
					return false;
				}

				// Without a loaded compare manager, monitoring is reported as impossible.
				if (IECPLCompareManager == null)
				{
					return false;
				}

				return IECPLCompareManager.IsMonitoringAllowed(m_OnlineObject);
			}
		}

		bool IOfflineOnlineStatusDetails.IsSnapshotPossible
		{
			get
			{
				// The same data-type exclusion and null-manager rule as IsStatusPossible apply to
				// snapshots.
				if (m_OfflineObject.IsTypeOf(typeof(UserTypeData)) ||
					m_OfflineObject.IsTypeOf(typeof(SystemDatatypeData)))
				{
					return false;
				}

				if (IECPLCompareManager == null)
				{
					return false;
				}

				return IECPLCompareManager.IsSnapshotAllowed(m_OnlineObject);
			}
		}

		bool IOfflineOnlineStatusDetails.IsIdenticalStructure => IsIdenticalStructure;
		DateTime IOfflineOnlineStatusDetails.TISStatusSignature => GetTISStatusSignature(m_OfflineObject, m_OnlineObject, CompareState);

		#endregion IOfflineOnlineObjectState interface

		private bool IsIdenticalStructure
		{
			get
			{
				// Consistent always counts as identical structure. Any state other than Consistent
				// or Changed never does. Only Changed goes on to the type and signature test.
				OnlineCompareState onlineCompareState = ((IOfflineOnlineStatusDetails)this).CompareState;

				if (onlineCompareState == OnlineCompareState.Consistent)
				{
					return true;
				}

				if (onlineCompareState != OnlineCompareState.Changed)
				{
					return false;
				}

				// Example: a Changed code block whose offline and online structure signatures are
				// both 0x1234 reports true; the same signatures on another object type report
				// false.
				return
					(
						m_OfflineObject.IsTypeOf(UserTypeData.FullName) ||
						m_OfflineObject.IsTypeOf(SystemDatatypeData.FullName) ||
						m_OfflineObject.IsTypeOf(DataBlockData.FullName) ||
						m_OfflineObject.IsTypeOf(CodeBlockData.FullName)
					) &&
					IsIdenticalStructureSignature();
			}
		}

		private bool IsIdenticalStructureSignature()
		{
			ulong sigsOffline = m_SignatureFacade.GetStructureSignature(m_OfflineObject);
			ulong sigsOnline = m_SignatureFacade.GetStructureSignature(m_OnlineObject);
			return sigsOffline == sigsOnline;
		}

		private OnlineCompareState CompareState
		{
			get
			{
				// Read anew on every access rather than cached, so the state follows the online
				// object's current compare result.
				IPropertyAdapter propertyAdapter = m_OnlineObject.TryGetPropertyAdapter("IECPLCompareResult");
				if (propertyAdapter != null)
				{
					object obj = propertyAdapter.PropertyValue;
					if (obj is IIECPLCompareResult splInfo)
					{
						return splInfo.OnlineCompareState;
					}
				}

				// Unknown is used when there is no adapter or its value is not a compare result.
				return OnlineCompareState.Unknown;
			}
		}

		/// <summary>
		/// Returns the online code-modified time when online timestamps exist and the pair is
		/// Consistent, or when the TIS fingerprints match. Otherwise it falls back to the offline
		/// code-modified time, or DateTime.MinValue when the offline object has no IECPL object.
		/// </summary>
		private static DateTime GetTISStatusSignature(ICoreObject offlineObject, ICoreObject onlineObject, OnlineCompareState compareState)
		{
			IIECPLTimeStamps timeStampsOnline = onlineObject.GetIECPLObject()?.TimeStamps;
			if (timeStampsOnline != null)
			{
				if (compareState == OnlineCompareState.Consistent)
				{
					return timeStampsOnline.CodeModified;
				}

				// Either fingerprint container may be null; the comparison then fails and the
				// offline timestamp is used.
				IFingerprintContainer offlineFingerprintContainer = offlineObject?.GetService<IFingerprintContainer>();
				IFingerprintContainer onlineFingerprintContainer = onlineObject?.GetService<IFingerprintContainer>();
				if (AreFingerprintsForTISSignatureIdentical(offlineFingerprintContainer, onlineFingerprintContainer))
				{
					return timeStampsOnline.CodeModified;
				}
			}

			return offlineObject.GetIECPLObject()?.TimeStamps.CodeModified ?? DateTime.MinValue;
		}

		/// <summary>
		/// Checks if the fingerprints relevant for the TIS signature of offline and online are identical.
		/// </summary>
		/// <param name="offlineFingerprintContainer">Fingerprint container of the offline object.</param>
		/// <param name="onlineFingerprintContainer">Fingerprint container of the online object.</param>
		/// <returns>true if the fingerprints are identical, false otherwise.</returns>
		private static bool AreFingerprintsForTISSignatureIdentical(IFingerprintContainer offlineFingerprintContainer, IFingerprintContainer onlineFingerprintContainer)
		{
			foreach (FingerprintId fingerprintId in s_FingerprintsForTISSignatureIdentical)
			{
				IFingerprint offlineFingerprint = offlineFingerprintContainer?.TryGetFingerprint(fingerprintId);
				IFingerprint onlineFingerprint = onlineFingerprintContainer?.TryGetFingerprint(fingerprintId);

				// A fingerprint that is missing, disabled or invalid gives null and so counts as
				// different from its counterpart.
				byte[] offlineValue = offlineFingerprint != null && offlineFingerprint.IsEnabled && offlineFingerprint.IsValid ? offlineFingerprint.RawData : null;
				byte[] onlineValue = onlineFingerprint != null && onlineFingerprint.IsEnabled && onlineFingerprint.IsValid ? onlineFingerprint.RawData : null;

				// The length check lets arrays of unequal size fail before the byte-by-byte
				// comparison.
				if (offlineValue == null || onlineValue == null || offlineValue.Length != onlineValue.Length || !offlineValue.SequenceEqual(onlineValue))
				{
					return false;
				}
			}

			// Reached only when every listed fingerprint has equal bytes on both sides.
			return true;
		}

		#region private fields

		/// <summary>
		/// List of fingerprints that have to be equal in offline and online so that the timestamp in the TIS signature can be retained.
		/// The code fingerprint has to be contained in this list because the RuntimeEx fingerprint may not be valid if the block is not under monitoring.
		/// </summary>
		private static readonly FingerprintId[] s_FingerprintsForTISSignatureIdentical = new[] { new FingerprintId("RuntimeEx"), FingerprintId.Code, };

		#endregion private fields
	}
	#endregion OfflineOnlineStatusDetailsForObjectPair classes

	#region OfflineOnlineStatusDetailsForSingleObject classes
	internal sealed class OfflineOnlineStatusDetailsForSingleObject : IOfflineOnlineStatusDetails
	{
		private readonly ICoreObject m_CoreObject;
		private readonly OnlineCompareState m_OnlineCompareState;
		private readonly bool m_StatusValid;
		private readonly CompareStateExplanation m_StateReason;

		internal OfflineOnlineStatusDetailsForSingleObject(ICoreObject coreObject,
			OnlineCompareState onlineCompareState, CompareStateExplanation stateReason, bool statusValid)
		{
			// No null check here; a null object is handled in CompareState and GetTISSignature
			// instead.
			m_CoreObject = coreObject;
			m_OnlineCompareState = onlineCompareState;
			m_StateReason = stateReason;
			m_StatusValid = statusValid;
		}

		#region IOfflineOnlineObjectState interface

		OnlineCompareState IOfflineOnlineStatusDetails.CompareState
		{
			get
			{
				// A null or deleted object reports Unknown rather than the state given at
				// construction.
				if (m_CoreObject == null || m_CoreObject.IsDeleted)
				{
					return OnlineCompareState.Unknown;
				}

				return m_OnlineCompareState;
			}
		}

		CompareStateExplanation IOfflineOnlineStatusDetails.StateExplanation => m_StateReason;

		bool IOfflineOnlineStatusDetails.IsCompareStateValid => m_StatusValid;

		// No support for archiving single objects (offline objects must always have an online partner to be able to read status information).
		bool IOfflineOnlineStatusDetails.IsSnapshotPossible => false;

		// No support for status information on single offline objects (status information can only be read online).
		bool IOfflineOnlineStatusDetails.IsStatusPossible => false;

		// No offline status possible so status is always false.
		bool IOfflineOnlineStatusDetails.IsIdenticalStructure => false;

		DateTime IOfflineOnlineStatusDetails.TISStatusSignature => GetTISSignature(m_CoreObject);

		#endregion IOfflineOnlineObjectState interface

		private static DateTime GetTISSignature(ICoreObject coreObject)
		{
			// A null, deleted or in-deletion object, or one without IECPL timestamps, yields
			// DateTime.MinValue.
			IIECPLTimeStamps timeStamps =
				(coreObject != null && !coreObject.IsDeleted && !coreObject.IsDeleting)
					? coreObject.GetIECPLObject()?.TimeStamps
					: null;
			if (timeStamps == null)
				return DateTime.MinValue;

			return timeStamps.CodeModified;
		}
	}
	#endregion OfflineOnlineStatusDetailsForSingleObject classes

	/// <summary>
	/// Reports Unknown with no explanation and marks that state as valid. Status, snapshot and
	/// identical structure are all false, and the TIS signature is DateTime.MinValue.
	/// </summary>
	internal sealed class OfflineOnlineStatusDetailsForDeletedObject : IOfflineOnlineStatusDetails
	{
		internal OfflineOnlineStatusDetailsForDeletedObject()
		{
		}

		#region IOfflineOnlineObjectState interface

		OnlineCompareState IOfflineOnlineStatusDetails.CompareState => OnlineCompareState.Unknown;

		CompareStateExplanation IOfflineOnlineStatusDetails.StateExplanation => CompareStateExplanation.None;

		bool IOfflineOnlineStatusDetails.IsCompareStateValid => true;

		bool IOfflineOnlineStatusDetails.IsSnapshotPossible => false;

		bool IOfflineOnlineStatusDetails.IsStatusPossible => false;

		bool IOfflineOnlineStatusDetails.IsIdenticalStructure => false;

		DateTime IOfflineOnlineStatusDetails.TISStatusSignature => DateTime.MinValue;

		#endregion IOfflineOnlineObjectState interface
	}
}
