/*
 * A link label shown in a message cell that opens context help for certain transfer messages.
 * SetData sets localized link text and attaches the caller's data to one link spanning that text.
 * When the link is clicked, OnLinkClicked reads that data back. If it is a LinkToHelpData, the
 * help file is picked from the product edition, which is loaded through the working context, and
 * the topic from the message ID. Help is then shown, switching to the synchronizer thread when
 * required.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    using System;
    using System.ComponentModel;
    using System.Text;
    using System.Windows.Forms;

    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.OnlineHelp;
    using Siemens.Automation.DomainServices.Interfaces;

    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// LinkLabel, to present link_to_help_to_message
    /// </summary>
    internal class TransferLinkToHelpUserControl : LinkLabel, IMessageCellUIControl
    {
        /// <summary>
        /// Data structure for transfer of data through UI framework
        /// </summary>
        public struct LinkToHelpData
        {
            /// <summary>
            /// Message identifier matched in OnLinkClicked to choose the help topic; an identifier
            /// not listed there leaves the topic reference null.
            /// </summary>
            public string msgID;
            /// <summary>
            /// Supplies the DlcManager that loads the configuration service and the thread
            /// synchronizer when the link is clicked.
            /// </summary>
            public IWorkingContext workingContext;
        }

        // ------------------------------------------------------------------------------------------------
        // Methods
        // ------------------------------------------------------------------------------------------------

        #region Event methods

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            if (e == null)
            {
                throw new ArgumentNullException("e");
            }

            HelpTopicReference href = null;
            // The base call runs first, so LinkClicked subscribers are raised before any help is
            // shown.
            base.OnLinkClicked(e);
            // Links carrying any other data type are ignored, so a caller of SetData must pass a
            // boxed LinkToHelpData for the click to do anything.
            if (e.Link.LinkData is LinkToHelpData) // check if the data is relevant...
            {
                LinkToHelpData data = (LinkToHelpData)e.Link.LinkData;
                IConfiguration serviceConfig = data.workingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Framework.ConfigurationService") as IConfiguration;
                // An unlisted edition leaves this empty, and the whole topic lookup below is
                // skipped.
                string language = "";
                #region find language-index for helpfiles and select appropriate href
                switch (serviceConfig.Edition)
                {
                    default:
                        break;
                    case "Siemens.Welrator.Hmi.Basic":
                        language = "TransferWCCB";
                        break;
                    case "Siemens.Welrator.Hmi.Advanced":
                        language = "TransferWCCA";
                        break;
                    case "Siemens.Welrator.Hmi.Professional":
                        language = "TransferWCCP";
                        break;
                }
                // The help-file prefix comes from the edition: for example,
                // "Siemens.Welrator.Hmi.Advanced" with "TRANSFER_CONNECTION_FAILURE" gives topic
                // 1835033 in "TransferWCCA".
                if (!string.IsNullOrEmpty(language))
                {
                    switch (data.msgID)
                    {
                        case "TRANSFER_OSUPDATE_REQUIRED":  // link to OS update required
                            href = new HelpTopicReference(language, 1835031);   // help-id 1835031
                            break;
                        case "TRANSFER_CONNECTION_FAILURE":
                            href = new HelpTopicReference(language, 1835033);   // help-id 1835033
                            break;
                        case "TRANSFER_WRONG_DEVICE_FAILURE":
                            href = new HelpTopicReference(language, 1835032);   // help-id 1835032
                            break;
                        default:
                            break;
                    }
                    // Invoke blocks until ShowContextHelp returns on the synchronizer's thread;
                    // when no switch is needed, help is shown directly on this thread.
                    ISynchronizeInvoke thread = data.workingContext.DlcManager.Load("Siemens.Automation.Basics.Synchronizer.ThreadSynchronizer", true) as ISynchronizeInvoke;
                    if (thread.InvokeRequired)
                    {
                        thread.Invoke(new ShowHelpEventHandler(HelpProviderManager.ShowContextHelp), new object[] { href });
                    }
                    else
                    {
                        HelpProviderManager.ShowContextHelp(href);
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// Matches ShowContextHelp's signature so the method can be passed to
        /// ISynchronizeInvoke.Invoke.
        /// </summary>
        private delegate bool ShowHelpEventHandler(HelpTopicReference href);
        #endregion

        #region IMessageCellUIControl
        public Control Control
        {
            get { return this; }
        }

        public void SetData(object data)
        {
            // fetch the link text from the resources
            string linkText = UtahResourceManagerHelper.CachedResourceManager(typeof(DownloadService)).GetString("LINKTEXT");
            this.Text = linkText;
            // The link spans the whole text, so a click anywhere delivers data as LinkData; for
            // example, a 9-character text gives Link(0, 9, data).
            LinkLabel.Link link = new LinkLabel.Link(0, linkText.Length, data);
            // Each call adds another link without clearing earlier ones.
            this.Links.Add(link);
        }
        #endregion
    }
}
