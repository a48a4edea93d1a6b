/*
 * Holds the outcome of one archive data request: its id, return code, status type, percentage,
 * error numbers and messages, failed targets and warning text, each read through a plain getter.
 * Disposal follows the standard pattern but releases nothing, because the managed release step is
 * empty.
 */
using System;
using System.Runtime.InteropServices;

namespace TelriVio
{
    // Archive Status Data Holder
    public class ArchiveWrapperStatus : IDisposable
    {
        // Data Request ID
        private Int32 m_lRequestId;

        // Return Value
        private Int32 m_lRetCode;

        // Status Type
        private StatusType m_Status;

        // Percentage
        private Int32 m_nPercentage;

        // Various Error Numbers
        private Int32[] m_lErrorNos;

        // Various Error Messages
        private string[] m_sErrorMsgs;

        // Failed Targets
        private string[] m_sTargets;

        // Description of warning
        private string m_sDescriptionWarning;

        private void ReleaseManaged()
        {
        }

        public Int32 GetRequestId()
        {
            return m_lRequestId;
        }

        public Int32 GetReturnCode()
        {
            return m_lRetCode;
        }

        public StatusType GetStatus()
        {
            return m_Status;
        }

        public Int32 GetPercentage()
        {
            return m_nPercentage;
        }

        /// <summary>
        /// Returns the array reference itself, so a caller that changes an element changes this
        /// object's data; the other array getters behave the same way.
        /// </summary>
        public Int32[] GetErrorNos()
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

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // A false argument falls through and does nothing.
            if (disposing)
            {
                ReleaseManaged();
                return;
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
