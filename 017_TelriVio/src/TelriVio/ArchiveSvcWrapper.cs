/*
 * Declares the 56-byte native SlCapSupplementInfo value type, whose copy and destroy go to
 * NativeHalf, and two archive-service classes. ArchiveWrapperStatus is a read-only record of one
 * request: request id, return code, status, percentage, error numbers and messages, targets and a
 * description warning, each exposed through a getter, with empty release and dispose steps.
 * ArchiveSvcWrapper holds pointers to the native archive service and its callback object, the
 * service delegates, and a set of handler delegates. CreateDelegateCallbacksForNativeCaller fills
 * those handlers from its own methods and DeleteDelegateCallbacksForNativeCaller clears them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 56)]
public struct SlCapSupplementInfo
{
	[SpecialName]
	public static unsafe void MarshalCopy(SlCapSupplementInfo* target, SlCapSupplementInfo* source)
	{
		NativeHalf.eik(target, source);
	}

	[SpecialName]
	public static unsafe void MarshalDestroy(SlCapSupplementInfo* value)
	{
		NativeHalf.eil(value);
	}
}

namespace TelriVio
{
	public partial class ArchiveWrapperStatus : IDisposable
	{
		private int m_lRequestId;

		private int m_lRetCode;

		private StatusType m_Status;

		private int m_nPercentage;

		/// <summary>
		/// The three arrays are returned by reference from their getters, so if a caller changes an
		/// element, every later caller sees that change.
		/// </summary>
		private int[] m_lErrorNos;

		private string[] m_sErrorMsgs;

		private string[] m_sTargets;

		private string m_sDescriptionWarning;

		private void ReleaseManaged()
		{
		}

		public int GetRequestId()
		{
			return m_lRequestId;
		}

		public int GetReturnCode()
		{
			return m_lRetCode;
		}

		public StatusType GetStatus()
		{
			return m_Status;
		}

		public int GetPercentage()
		{
			return m_nPercentage;
		}

		public int[] GetErrorNos()
		{
			return m_lErrorNos;
		}

		public string[] GetErrorMsgs()
		{
			return m_sErrorMsgs;
		}

		public string[] GetTargets()
		{
			return m_sTargets;
		}

		public string GetDescriptionWarning()
		{
			return m_sDescriptionWarning;
		}

		/// <summary>
		/// The class owns nothing to release, so both dispose paths do nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public partial class ArchiveSvcWrapper : IDisposable
	{
		/// <summary>
		/// Raw native pointers are not tracked by the garbage collector, so the memory they point
		/// to has to be released explicitly.
		/// </summary>
		private unsafe SlArchiveSvc* m_pArchiveSvc;

		private unsafe SlArchiveSvcCb* m_pArchiveSvcCb;

		private SlArchiveNewStatus m_dNewStatus;

		private SlArchiveCanceled m_dCanceled;

		private SlArchiveEntries m_dEntriesList;

		private int m_lActRequestId;

		private bool m_bForceOverwrite;

		private string m_sArchivePath;

		private OnCompletedArchiveSvcDelegate m_OnCompletedDelegate;

		private OnListCompletedArchiveSvcDelegate m_OnListCompletedDelegate;

		private OnInputListCompletedArchiveSvcDelegate m_OnInputListCompletedDelegate;

		private OnCanceledArchiveSvcDelegate m_OnCanceledDelegate;

		private OnProgressArchiveSvcDelegate m_OnProgressDelegate;

		private OnInfoArchiveSvcDelegate m_OnInfoDelegate;

		private OnErrorArchiveSvcDelegate m_OnErrorDelegate;

		private OnDescriptionwarningArchiveSvcDelegate m_OnDescriptionwarningDelegate;

		private OnAskOverwriteArchiveSvcDelegate m_OnAskOverwriteDelegate;

		private OnAskReadArchiveArchiveSvcDelegate m_OnAskReadArchiveDelegate;

		private OnAskEventArchiveSvcDelegate m_OnAskEventDelegate;

		private OnAskNckVersionTypeArchiveSvcDelegate m_OnAskNckVersionTypeDelegate;

		private OnAskNewAbsFileArchiveSvcDelegate m_OnAskNewAbsFileDelegate;

		private OnModifiedGUDsArchiveSvcDelegate m_OnModifiedGUDsDelegate;

		private OnEntryListCompletedArchiveSvcDelegate m_OnEntryListCompletedDelegate;

		/// <summary>
		/// Binds each handler field to the matching instance method. Keeping the delegates in
		/// fields ties their lifetime to this wrapper, so a function pointer made from one of them
		/// stays valid while the wrapper lives and the field stays set.
		/// </summary>
		private unsafe void CreateDelegateCallbacksForNativeCaller()
		{
			m_OnCompletedDelegate = OnCompleted;
			m_OnListCompletedDelegate = OnListCompleted;
			m_OnInputListCompletedDelegate = OnInputListCompleted;
			m_OnCanceledDelegate = OnCanceled;
			m_OnProgressDelegate = OnProgress;
			m_OnInfoDelegate = OnInfo;
			m_OnErrorDelegate = OnError;
			m_OnDescriptionwarningDelegate = OnDescriptionwarning;
			m_OnAskOverwriteDelegate = OnAskOverwrite;
			m_OnAskReadArchiveDelegate = OnAskReadArchive;
			m_OnAskEventDelegate = OnAskEvent;
			m_OnAskNckVersionTypeDelegate = OnAskNckVersionType;
			m_OnAskNewAbsFileDelegate = OnAskNewAbsFile;
			m_OnModifiedGUDsDelegate = OnModifiedGUDs;
			m_OnEntryListCompletedDelegate = OnEntryListCompleted;
		}

		/// <summary>
		/// Clearing these fields drops the references. Any native code still holding a pointer to
		/// one of these delegates must stop calling it before this runs, or the delegate may be
		/// collected.
		/// </summary>
		private void DeleteDelegateCallbacksForNativeCaller()
		{
			m_OnCompletedDelegate = null;
			m_OnListCompletedDelegate = null;
			m_OnInputListCompletedDelegate = null;
			m_OnCanceledDelegate = null;
			m_OnProgressDelegate = null;
			m_OnInfoDelegate = null;
			m_OnErrorDelegate = null;
			m_OnDescriptionwarningDelegate = null;
			m_OnAskOverwriteDelegate = null;
			m_OnAskReadArchiveDelegate = null;
			m_OnAskEventDelegate = null;
			m_OnAskNckVersionTypeDelegate = null;
			m_OnAskNewAbsFileDelegate = null;
			m_OnModifiedGUDsDelegate = null;
			m_OnEntryListCompletedDelegate = null;
		}

		/// <summary>
		/// Explicit disposal calls ReleaseManaged, while the finalizer path calls ReleaseNative.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			// Suppressing finalization after explicit disposal keeps the ReleaseNative branch from
			// running later.
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
