/*
 * Disposable wrapper holding pointers to a native archive notifier and its callback object, along
 * with the managed notification delegates.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace TelriVio
{
	public partial class ArchiveNotifierWrapper : IDisposable
	{
		private unsafe SlArchiveSvcNotifier* m_pArchiveSvcNotifier;

		private unsafe SlArchiveNotifierCb* m_pArchiveSvcNotifierCb;

		private SlArchiveNotification m_dNotifier;

		private OnNotifyDelegate m_OnNotifyDelegate;

		/// <summary>
		/// Explicit disposal calls ReleaseManaged, while the finalizer path calls ReleaseNative instead.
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
			Dispose(true);
			// Suppressing finalization keeps the disposing = false branch from running later for
			// this object.
			GC.SuppressFinalize(this);
		}
	}
}
