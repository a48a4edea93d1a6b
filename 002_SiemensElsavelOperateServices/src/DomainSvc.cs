/*
 * Moves files between two paths through a TelriVio DomainSvcWrapper, with four operations: NC
 * program download and upload, plus download and upload of any file. Each operation logs its entry
 * and rewrites both paths with VerifyString so that backslashes become forward slashes. It then
 * creates a new wrapper for that one transfer and converts a TelriVio.DomainSvcException into this
 * namespace's DomainSvcException. The only state kept between calls is the disposed flag, and
 * disposing releases nothing else.
 */
using System;
using System.Timers;

using TelriVio;



namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// this class provides methods to handle data transfer between hmi and nc.
    /// </summary>    
	[Obsolete("use class FileSvc")]
    public class DomainSvc : IDisposable
    {
        #region constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public DomainSvc()
        {
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~DomainSvc()
        {
            // The finalizer passes false, but Dispose(bool) does the same on both paths and only
            // sets the flag.
            Dispose(false);
        }

        /// <summary>
        /// Disposing
        /// </summary>
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.Dispose");
            Dispose(true);
            // SuppressFinalize comes after Dispose(true), so the finalizer does not run
            // Dispose(false) a second time.
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.AlarmSvc, "DomainSvc.Dispose");
        }
        #endregion

        #region public members
        /// <summary>
        /// Download NC programm
        /// </summary>
        /// <param name="srcFile">source path</param>
        /// <param name="destFile">destination path</param>
        public void DownloadNc(string srcFile, string destFile)
        {
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.DownloadNc(src= " + srcFile + ", dest = " + destFile + ")");
            // Both paths are rewritten before the try block, so a null path fails inside
            // VerifyString with a NullReferenceException that is not converted to
            // DomainSvcException.
            string srcPath = VerifyString(srcFile);
            string destPath = VerifyString(destFile);
            try
            {
                // No wrapper is kept between calls; each transfer builds its own.
                DomainSvcWrapper domainSvcWrap = new DomainSvcWrapper();
                domainSvcWrap.DownloadNc(srcPath, destPath);
            }
            catch (TelriVio.DomainSvcException e)
            {
                // Only TelriVio.DomainSvcException is converted. Its message and ErrorNumber are
                // copied and the original is kept as the inner exception. Any other exception
                // passes through unchanged, and in either case the StepOut below is not logged.
                throw new DomainSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.DataSvc, "DomainSvc.DownloadNc");
            return;
        }

        /// <summary>
        /// Upload NC programm
        /// </summary>
        /// <param name="srcFile">source path</param>
        /// <param name="destFile">destination path</param>
        public void UploadNc(string srcFile, string destFile)
        {
            // Uses the same path rewriting and exception conversion as DownloadNc; only the
            // wrapper method differs.
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.UploadNc(src= " + srcFile + ", dest = " + destFile + ")");
            string srcPath = VerifyString(srcFile);
            string destPath = VerifyString(destFile);
            try
            {
                DomainSvcWrapper domainSvcWrap = new DomainSvcWrapper();
                domainSvcWrap.UploadNc(srcPath, destPath);
            }
            catch (TelriVio.DomainSvcException e)
            {
                throw new DomainSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.DataSvc, "DomainSvc.UploadNc");
            return;
        }

        /// <summary>
        /// make download of an arbitrary file possible
        /// </summary>
        /// <param name="srcFile">source path</param>
        /// <param name="destFile">destination path</param>
        public void Download(string srcFile, string destFile)
        {
            // Same steps as DownloadNc, but calls the wrapper's general Download instead of the NC
            // program call.
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.Download(src= " + srcFile + ", dest = " + destFile + ")");
            string srcPath = VerifyString(srcFile);
            string destPath = VerifyString(destFile);
            try
            {
                DomainSvcWrapper domainSvcWrap = new DomainSvcWrapper();
                domainSvcWrap.Download(srcPath, destPath);
            }
            catch (TelriVio.DomainSvcException e)
            {
                throw new DomainSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.DataSvc, "DomainSvc.Download");
            return;
        }

        /// <summary>
        /// make upload of an arbitrary file possible
        /// </summary>
        /// <param name="srcFile">source path</param>
        /// <param name="destFile">destination path</param>
        public void Upload(string srcFile, string destFile)
        {
            // Same steps as DownloadNc, but calls the wrapper's general Upload.
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.Upload(src= " + srcFile + ", dest = " + destFile + ")");
            string srcPath = VerifyString(srcFile);
            string destPath = VerifyString(destFile);
            try
            {
                DomainSvcWrapper domainSvcWrap = new DomainSvcWrapper();
                domainSvcWrap.Upload(srcPath, destPath);
            }
            catch (TelriVio.DomainSvcException e)
            {
                throw new DomainSvcException(e.Message, e.ErrorNumber, e);
            }
            Logging.StepOut(SvcEnum.DataSvc, "DomainSvc.Upload");
            return;
        }
        #endregion

        #region private members
        /// <summary>
        /// Set by Dispose(bool) whenever it runs. No transfer method reads it, so transfers still
        /// work after disposal.
        /// </summary>
        private bool m_bIsDisposed;            //!< Object is already disposed
        #endregion

        #region IDisposable Member
        /// <summary>
        /// Overwritten dispose function
        /// </summary>
        /// <param name="disposing">parameter defines the usage of the function</param>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bIsDisposed)
            {
            }
            // The flag is set outside the if, so repeated Dispose calls are harmless and leave it
            // true.
            m_bIsDisposed = true;
        }

        /// <summary>
        /// Replaces the backslash by slashes
        /// </summary>
        /// <param name="filename">path string path</param>
        private string VerifyString(string filename)
        {
            Logging.StepIn(SvcEnum.DataSvc, "DomainSvc.VerifyString, filename = " + filename);
            string workingPath = filename;
            // A path with no backslash skips the verbose log and is returned exactly as passed.
            if (workingPath.IndexOf(@"\") >= 0)
            {
                Logging.Log(System.Diagnostics.TraceLevel.Verbose, SvcEnum.DomainSvc, 0, "replacing backslash ...");
                // Replace changes every backslash, not just the first. For example,
                // "dir\sub\prog.mpf" becomes "dir/sub/prog.mpf".
                workingPath = workingPath.Replace(@"\", "/");
            }
            Logging.StepOut(SvcEnum.DataSvc, "DomainSvc.VerifyString");
            return workingPath;
        }
        #endregion



    }
}
