/*
 * Holds the description of one server entry as plain mutable state: a server name, the node it
 * sits on, a class identifier, and two flags, one marking the entry as expanded and one marking it
 * as a server. Every property reads or writes its backing field directly, with no checks or change
 * notification.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    internal class OpcServerInfo
    {
        private string m_ServerName = string.Empty;
        private string m_NodeName = string.Empty;
        private string m_ClassId = string.Empty;
        private bool m_IsExpanded = false;
        private bool m_IsOPCServer = false;

        public string ServerName
        {
            get
            {
                return m_ServerName;
            }
            set
            {
                m_ServerName = value;
            }
        }
        public string NodeName
        {
            get
            {
                return m_NodeName;
            }
            set
            {
                m_NodeName = value;
            }
        }
        public string ClassId
        {
            get
            {
                return m_ClassId;
            }
            set
            {
                m_ClassId = value;
            }
        }
        public bool IsOPCServer
        {
            get
            {
                return m_IsOPCServer;
            }
            set
            {
                m_IsOPCServer = value;
            }
        }

        public bool IsExpanded
        {
            get
            {
                return m_IsExpanded;
            }
            set
            {
                m_IsExpanded = value;
            }
        }
        /// <summary>
        /// Copies each argument into its field unchanged; null strings are stored as given,
        /// replacing the empty-string defaults that the field initializers set.
        /// </summary>
        public OpcServerInfo(string name, string node, string classId, bool isExpanded, bool isServer)
        {
            m_ServerName = name;
            m_NodeName = node;
            m_ClassId = classId;
            m_IsExpanded = isExpanded;
            m_IsOPCServer = isServer;

        }

    }
}
