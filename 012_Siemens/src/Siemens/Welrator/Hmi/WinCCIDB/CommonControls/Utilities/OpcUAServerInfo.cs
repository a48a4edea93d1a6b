/*
 * Holds one server entry's name, node name and two flags, expanded and is-server, as mutable
 * fields behind pass-through properties, with no class identifier field.
 */
namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    internal class OpcUAServerInfo
    {

        private string m_ServerName = string.Empty;
        private string m_NodeName = string.Empty;
        /// <summary>
        /// Both flags start false and change only through the setters or the constructor.
        /// </summary>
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
        /// Stores each argument as given, so a null name or node replaces the empty-string defaults
        /// set by the field initializers; nothing is validated.
        /// </summary>
        public OpcUAServerInfo(string name, string node, bool isExpanded, bool isServer)
        {
            m_ServerName = name;
            m_NodeName = node;
            m_IsExpanded = isExpanded;
            m_IsOPCServer = isServer;

        }

    }
}
