using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Utilities.ScriptCI;
using Siemens.Welrator.Hmi.Es2rt.Frame.DownloadSupport;
using Siemens.Welrator.Hmi.Global;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Util;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Base class of all HMI device loader implementations
    /// </summary>
    abstract internal class HmiDeviceLoader: HmiDownloadBase, IHmiLoader
    {
        /// <summary>
        /// Both service fields stay null until their property is first read, so nothing is loaded
        /// for a loader that never needs them.
        /// </summary>
        private IEs2rtBrokerInfoDlc   m_es2rtBrokerInfoDlc;
        private IEs2rtDownloadService m_es2rtDownloadService;

        /// <summary>
        /// Performs the download.
        /// </summary>
        /// <returns>true if the download succeeded</returns>
        public abstract bool Download();

        /// <summary>
        /// Checks whether objects have to be compiled before the download.
        /// </summary>
        /// <param name="objectsToCompileList">the list of objects to compile</param>
        /// <returns>the result of the check</returns>
        public abstract bool CheckForNeedCompile(IList<NeedCompile> objectsToCompileList);

        /// <summary>
        /// Set only by InitDownload or InitCheck; DownloadMessageCategoryLine reads it without a
        /// null check, so one of those must run first.
        /// </summary>
        protected ILoadMessageHeadline MessageHeadline { get; set; }

        protected IEs2rtBrokerInfoDlc Es2rtBrokerInfoDlc
        {
            get
            {
                // The "as" cast yields null when the loaded object does not implement the
                // interface, so the field stays null and the load is tried again on every read.
                if (null == m_es2rtBrokerInfoDlc)
                {
                    // Needs WorkingContext, which CleanUp sets to null; a first read after CleanUp
                    // throws instead of loading.
                    m_es2rtBrokerInfoDlc =
                        WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerInfoDlc",
                                                       false) as IEs2rtBrokerInfoDlc;
                }
                return m_es2rtBrokerInfoDlc;
            }
        }

        protected IEs2rtDownloadService Es2rtDownloadService
        {
            get
            {
                // Same caching rule as Es2rtBrokerInfoDlc: a null result is not remembered, so
                // callers must handle null on each read.
                if (null == m_es2rtDownloadService)
                {
                    m_es2rtDownloadService =
                        WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Es2rt.Frame.Broker.Es2rtBrokerDlc", false)
                            as IEs2rtDownloadService;
                }
                return m_es2rtDownloadService;
            }
        }

        /// <summary>
        /// <list type="table">
        /// <item>Applies the given paramters to the loader</item>
        /// <item>Sets the MessageHeadline property.</item>
        /// </list>
        ///	
        /// This method will be called BEFORE the logger is started. Thus the download messages are place 
        /// before the headline.
        /// </summary>
        /// <param name="downloadBL">the download BL</param>
        /// <param name="msgPathFactory">the message path factory</param>
        /// <param name="processState">the process state</param>
        /// <param name="downloadMessageHeadline">the download message headline</param>
        /// <param name="target">the target object</param>
        /// <param name="command">the command</param>
        public virtual void InitDownload(IDownload downloadBL, IMessagePathFactory msgPathFactory, IDomainServiceProcessState processState, ILoadMessageHeadline downloadMessageHeadline, ICoreObject target, ICommand command)
        {
            // The other arguments are ignored here; overrides that need them must store them and
            // should still call this base to keep the headline set.
            MessageHeadline = downloadMessageHeadline;
        }

        /// <summary>
        /// Used to determine if the total size of the download can be calculated. 
        /// </summary>
        public virtual bool CanCalculateTotalDownloadSize()
        {
            // Paired with CalculateTotalDownloadSize: an override returning true here should also
            // supply a real size there, since the default reports 0.
            return false;
        }

        /// <summary>
        /// Used to determine the total size of the download. 
        /// </summary>
        public virtual long CalculateTotalDownloadSize()
        {
            // Only meaningful when CanCalculateTotalDownloadSize returns true.
            return 0;
        } 

        /// <summary>
        /// Place optional pre download steps here
        /// </summary>
        /// <returns>false if pre download is to be aborted</returns>
        /// <remarks>
        /// This Method will be called BEFORE the logger has been started.
        /// Thus messages generated by this method are places with the
        /// standard DownloadMessageCategory (ie. outside the headline
        /// from the previous download)
        /// </remarks>
        public virtual bool PreDownload()
        {
            // Returning true lets the download go ahead; false aborts it.
            return true;
        }

        /// <summary>
        /// Place optional post download steps here
        /// </summary>
        /// <returns>false if post download is to be aborted</returns>
        /// <remarks>
        /// This method is called AFTER the logger has been stopped. 
        /// Thus messages generated by this method are placed with th standard
        /// DowloadMessageCategory (ie. outside the headline of the download.)
        /// </remarks>
        public virtual bool PostDownload()
        {
            // Returning true means no post-download step failed; false aborts.
            return true;
        }


        /// <summary>
        /// Clean up optional resources here.
        /// </summary>
        /// <example><c>WorkingContext = null</c></example>
        public virtual void CleanUp()
        {
            //clean up the workingContext reference.
            WorkingContext = null;

        }

        /// <summary>
        /// <list type="table">
        /// <item>Applies the given paramters to the loader</item>
        /// <item>Sets the MessageHeadline property.</item>
        /// </list>
        ///	
        /// This method will be called BEFORE the logger is started. Thus the download messages are place 
        /// before the headline.
        /// </summary>
        /// <param name="msgPathFactory">message path factory</param>
        /// <param name="downloadMessageHeadline">headline for download messages</param>
        /// <param name="downloadConnection">the download connection</param>
        /// <param name="command">the command</param>
        public virtual void InitCheck(IMessagePathFactory msgPathFactory, ILoadMessageHeadline downloadMessageHeadline,
                                      ILoadConnection downloadConnection, ICommand command)
        {
            // Mirrors InitDownload so the category line also works during a check that runs
            // without a download.
            MessageHeadline = downloadMessageHeadline;   
        }
        
        /// <summary>
        /// Check and modify the download request before the download is started
        /// </summary>
        public virtual bool CheckAndModifyDownloadRequest()
        {
            // Default accepts the request unchanged; false rejects it.
            return true;
        }

        /// <summary>
        /// Check download with other devices
        /// </summary>
        /// <param name="loaders">other loaders</param>
        public virtual bool CheckMultiDeviceDownloadRequest(System.Collections.Generic.IEnumerable<IHmiLoader> loaders)
        {
            // Default raises no conflict with the other loaders in the same request.
            return true;
        }

        /// <summary>
        /// Place optional code which should be executed on the application thread after the logger has been closed and the service has signaled that the download is done.
        /// </summary>
        public virtual void EndDownload()
        {
        }



        /// <summary>
        /// Looks for the DOWNLOAD message category line. Creates it if it does not exist.
        /// </summary>
        /// <returns>the download message cateogry line</returns>
        protected ILoadMessageCategoryLine DownloadMessageCategoryLine
        {
            // Looking up first means repeated reads reuse one category line rather than adding a
            // new one under the headline each time.
            get
            {
                // look first if it alreay exists
                ILoadMessageCategoryLine categoryLine = MessageHeadline.LookForCategoryLine("HMI_TRANSFER_INFORMATION");
                if(null != categoryLine)
                {
                    return categoryLine;
                }
                
                // The lookup key and the name added here must stay identical, or every read would
                // add another line.
                return MessageHeadline.AddCategoryLine("HMI_TRANSFER_INFORMATION", 1000,
                                                       "HmiDownloadFeedback", "HMI_TRANSFER_INFORMATION");
            }
        }


        /// <summary>
        /// Constructor. Initializes the base class members.
        /// </summary>
        /// <param name="device">the HMI device</param>
        /// <param name="workingContext">The working context</param>
        protected HmiDeviceLoader([NotNull] IHmiDevice device, [NotNull]IWorkingContext workingContext)
            : base(device, workingContext)
        {
        }

    }
}
