using Siemens.Automation.DomainServices;

namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    /// <summary>
    /// Interface for accessing persistent messages (e.g. settings that are remembered from session to session)
    /// </summary>
    internal interface IMessagePersistency
    {
        /// <summary>
        /// sets persistent message data
        /// </summary>
        /// <param name="key">user definable</param>
        /// <param name="messageData">message data object</param>
        /// <returns></returns>
        bool SetMessageData(string key, ILoadMessage messageData);

        /// <summary>
        /// sets persistent message data with Information:if it is used for Combobox or not
        /// </summary>
        /// <param name="key">user definable</param>
        /// <param name="messageData">message data object</param>
        /// <param name="isComboBox">Combobox or not</param>
        /// <returns></returns>        
        bool SetMessageData(string key, ILoadMessage messageData, bool isComboBox);

        /// <summary>
        /// gets non-transient message data
        /// </summary>
        /// <param name="key">key</param>
        LoadMessageData GetMessageData(string key);

        /// <summary>
        /// resets all persistent message data
        /// </summary>
        /// <returns>True if success, false otherwise</returns>
        bool ResetMessageData();
    }
}
