using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Transfer.ScsFacade;
using System;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// interface,offers
    /// all possible variants of message handling during download
    /// </summary>
    public interface IMessageHandlerFactory
    {
        /// <summary>
        /// message handler for a dialog based transfer
        /// </summary>
        /// <param name="messageTarget">messageTarget</param>        
        /// <param name="loadMessageHeadline">loadMessageHeadline</param>
        /// <param name="loadData">loadData</param>
        /// 
        /// <returns>message handler</returns>
        IMessageHandler CreateDialogMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData);

        /// <summary>
        /// message handler for a dialog user instruction
        /// </summary>
        /// <param name="messageTarget">messageTarget</param>        
        /// <param name="loadMessageHeadline">loadMessageHeadline</param>
        /// <param name="loadData">loadData</param>
        /// <returns>message handler</returns>
        IMessageHandler CreatePostDownloadMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData);

        /// <summary>
        /// message handler for progress-bar based transfer
        /// </summary>
        /// <param name="domainServiceProcessState">domainServiceProcessState</param>
        /// <param name="synchronizedCall">synchronizedCall</param>
        /// <param name="messagePathFactory">messagePathFactory</param>
        /// <param name="parent">parent</param>
        /// <param name="loadData">loadData</param>
        /// <param name="blObject">blObject</param>
        /// <returns>message handler</returns>
        IMessageHandler CreateProgressMessageHandler(IDomainServiceProcessState domainServiceProcessState, Action<Action> synchronizedCall, IMessagePathFactory messagePathFactory, IBrowsable parent, ILoadData loadData, object blObject);

        /// <summary>
        /// message handler without dialogs and progress-bar for uiLess activities
        /// </summary>
        /// <param name="messageTarget">messageTarget</param>        
        /// <param name="loadMessageHeadline">loadMessageHeadline</param>
        /// <param name="loadData">loadData</param>
        /// <param name="messagePathFactory">messagePathFactory</param>
        /// <param name="parent">parent</param>
        /// <returns>message handler</returns>
        IMessageHandler CreateUiLessMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData, IMessagePathFactory messagePathFactory, IBrowsable parent);

        /// <summary>
        /// message handler without dialogs and progress-bar for uiLess post-download activities
        /// </summary>
        /// <param name="messageTarget">messageTarget</param>        
        /// <param name="loadMessageHeadline">loadMessageHeadline</param>
        /// <param name="loadData">loadData</param>
        /// <param name="messagePathFactory">messagePathFactory</param>
        /// <param name="parent">parent</param>
        /// <returns>message handler</returns>
        IMessageHandler CreateUiLessPostDownloadMessageHandler(ICoreObject messageTarget, ILoadMessageHeadline loadMessageHeadline, ILoadData loadData, IMessagePathFactory messagePathFactory, IBrowsable parent);
    }
}
