/*
 * Wraps native pointers to an archive service notifier and its callback, together with a
 * notification value and a managed delegate, behind the dispose pattern. Public Dispose runs the
 * managed release and then suppresses finalization.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace TelriVio
{
    public partial class ArchiveNotifierWrapper : IDisposable
    {
        private unsafe SlArchiveSvcNotifier *m_pArchiveSvcNotifier;
        private unsafe SlArchiveNotifierCb *m_pArchiveSvcNotifierCb;
        private SlArchiveNotification m_dNotifier;
        private OnNotifyDelegate m_OnNotifyDelegate;
        [HandleProcessCorruptedStateExceptions()]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Only one branch runs on each call.
            if (disposing)
            {
                ReleaseManaged();
            }
            else
            {
                ReleaseNative();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
