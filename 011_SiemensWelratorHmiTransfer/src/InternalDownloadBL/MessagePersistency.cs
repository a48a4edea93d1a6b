/*
 * Keeps per-key copies of load message input in memory, so entered values can be read back later
 * by key. Each set stores the message id and input value, overwriting any earlier entry under that
 * key. Reset swaps in an empty table, and Dispose drops it, after which reads return null until
 * the next set.
 */
namespace Siemens.Welrator.Hmi.Transfer.InternalDownloadBL
{
    using Siemens.Automation.Basics;
    using Siemens.Automation.DomainServices;
    using System;
    using System.Collections.Generic;

    internal class MessagePersistency : DlcBase, IMessagePersistency, IServiceProvider, IDisposable
    {
        /// <summary>
        /// This is null only after Dispose; both setters recreate it.
        /// </summary>
        private Dictionary<string, LoadMessageData> persistentMessagesDictionary;
        private bool isComboboxitem;
        private IWorkingContext m_WorkingContext;
        public MessagePersistency()
        {
            persistentMessagesDictionary = new Dictionary<string, LoadMessageData>();
        }

        public LoadMessageData GetMessageData(string key)
        {
            if (null != persistentMessagesDictionary)
            {
                if (false == persistentMessagesDictionary.ContainsKey(key))
                {
                    // An unknown key yields null instead of throwing.
                    return null;
                }
                return persistentMessagesDictionary[key];
            }
            return null;
        }

        public bool SetMessageData(string key, Siemens.Automation.DomainServices.ILoadMessage messageData)
        {
            if (null == persistentMessagesDictionary)
            {
                persistentMessagesDictionary = new Dictionary<string, LoadMessageData>();
            }
            persistentMessagesDictionary[key] = new LoadMessageData
            {
                Iscomboboxitem = false,
                InputValue = messageData.InputValue,
                MessageId = messageData.MessageId
            }; 
            return true;
        }
        public bool SetMessageData(string key, Siemens.Automation.DomainServices.ILoadMessage messageData, bool isCombobox)
        {
            if (null == persistentMessagesDictionary)
            {
                persistentMessagesDictionary = new Dictionary<string, LoadMessageData>();
            }
            // For combobox entries, the selected item's text is stored as the input value in place
            // of InputValue.
            persistentMessagesDictionary[key] = new LoadMessageData
            {
                Iscomboboxitem = isCombobox,
                InputValue = messageData.SelectedComboBoxItem.ToString(),
                MessageId = messageData.MessageId
            };
            return true;
        }

        /// <summary>The DLC hands itself out as the persistency of the load messages.</summary>
        public object GetService(Type serviceType)
        {
            // Any other service type yields null.
            return serviceType == typeof(IMessagePersistency) ? this : null;
        }

        public bool ResetMessageData()
        {
            // This always reports success; every earlier entry is gone afterwards.
            persistentMessagesDictionary = new Dictionary<string, LoadMessageData>();
            return true;
        }

        public void Dispose()
        {
            // Reads then return null, and a later SetMessageData rebuilds the table.
            persistentMessagesDictionary = null;
        }
    }
}
