using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.DownloadTracing;
using Siemens.Welrator.Hmi.Transfer.InternalDownloadBL;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using Siemens.Welrator.Hmi.Utah.Common.Base.Security;
using Siemens.Welrator.Hmi.Utah.Common.Services;

namespace Siemens.Welrator.Hmi.Transfer.HmiDownloadService
{
    /// <summary>
    /// What the session download services share: the device lookup, the certificate handling of the secured transfer, the
    /// thread hand-over of the messages and the message handler of a download.
    /// </summary>
    internal abstract class HmiDownloadServiceBase
    {
        private const string s_MessageHandlerFactoryDlc = "Siemens.Welrator.Hmi.Transfer.InternalDownloadBL.MessageHandlerFactory";

        private IHmiDownloadUtils m_hmiDownloadUtils;

        protected IHmiDownloadUtils HmiDownloadUtils
        {
            get { return m_hmiDownloadUtils ?? (m_hmiDownloadUtils = new Transfer.HmiDownloadUtils()); }
            set { m_hmiDownloadUtils = value; }
        }

        /// <summary>The certificate handling of the secured transfer; none unless the host hands one in.</summary>
        protected ICertificateHandling CertificateHandling { get; set; }

        /// <summary>Messages are handed over on the calling thread.</summary>
        protected ThreadSynchronizeHelper GetSyncHelper(IWorkingContext workingContext)
        {
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            return new ThreadSynchronizeHelper { SynchronizedMethodeCaller = action => action() };
        }

        /// <summary>
        /// The message handler of one download, from the host's message handler factory: the dialog's, or without a sync helper
        /// (a load without the user interface) the UI-less one, which also logs each message at the target's message cell.
        /// </summary>
        protected IMessageHandler GetMessageHandler(int id, ThreadSynchronizeHelper syncHelper, ICoreObject coreTargetToLoad, IDictionary<int, DownloadData> dataPool)
        {
            DownloadData data = dataPool[id];
            IMessageHandlerFactory factory = ((IDlc)coreTargetToLoad.Context).WorkingContext.DlcManager.Load(s_MessageHandlerFactoryDlc) as IMessageHandlerFactory;
            if (factory == null)
            {
                return null;
            }
            return syncHelper == null
                ? factory.CreateUiLessMessageHandler(coreTargetToLoad, data.LoadMessageHeadline, data.LoadData, data.MessagePathFactory, coreTargetToLoad as IBrowsable)
                : factory.CreateDialogMessageHandler(coreTargetToLoad, data.LoadMessageHeadline, data.LoadData);
        }
    }
}
