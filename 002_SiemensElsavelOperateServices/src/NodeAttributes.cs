#region Using directives
using System;

#endregion

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Description of NodeAttributes.
    /// </summary>
    public class NodeAttributes
    {
        /// <summary>
        /// Creates a new NodeAttributes object with size 0 and last access 01.01.1970.
        /// </summary>
        public NodeAttributes()
        {
            // These are placeholder values until Node.Attributes fills them from the controller.
            // Size 0 and 01.01.1970 also remain when no node info was found.
            m_nSize = 0;
            m_LastAccess = new DateTime(1970, 1, 1, 0, 0, 0);
        }

        #region Properties

        /// <summary>
        /// Size of node in bytes. 
        /// For a directory this value is 0.
        /// </summary>
        public Int32 Size
        {
            get
            {
                return m_nSize;
            }
            set
            {
                m_nSize = value;
            }
        }

        /// <summary>
        /// Last access time.
        /// </summary>
        public DateTime LastAccess
        {
            get
            {
                return m_LastAccess;
            }
            set
            {
                // Node.Attributes stores the node's last write time here.
                m_LastAccess = value;
            }
        }
        #endregion

        #region Private Members

        private int m_nSize = 0;
        private DateTime m_LastAccess;

        #endregion
    }
}
