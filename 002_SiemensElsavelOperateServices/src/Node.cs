/*
 * Represents one file or directory on a control, identified by a logical path and an optional
 * server name, and answers most property reads by asking the file service live. Most getters open
 * a fresh FileSvcWrapper for the stored path and server, read one fact from it, cache that in a
 * private field, log it and dispose the wrapper. Errors of type TelriVio.FileSvcException are
 * rethrown as this namespace's FileSvcException with the same message and error number, keeping
 * the original as inner exception. The constructors only store state through InitNode, so nothing
 * contacts the server until a property is read.
 */
#region Using directives

using System;
using System.Diagnostics;
using TelriVio;

#endregion

namespace Siemens.Elsavel.Operate.Services
{
    /// <summary>
    /// Class container for NC paths and V24 drivers. 
    /// </summary>
    public class Node : IDisposable
    {
        /// <summary>
        /// Node logical path. This path can used for open a file.
        /// </summary>
        public string LogicalPath
        {
            // Returns the stored path without any server call; this path is the key every other
            // query sends to the file service.
            get
            {
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.LogicalPath = " + m_sLogicalPath);
                return m_sLogicalPath;
            }
            internal set
            {
                m_sLogicalPath = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.LogicalPath = " + m_sLogicalPath);
            }
        }

        /// <summary>
        /// Node real path. 
        /// </summary>
        public string RealPath
        {
            get
            {
                try
                {

                    // The real path is fetched on each read and overwrites m_sRealPath, so a value
                    // given to the internal setter only lasts until the next read.
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    m_sRealPath = wrap.GetNodeInfo(m_sLogicalPath).GetRealPath();
                    wrap.Dispose();
                }
                catch (TelriVio.FileSvcException e)
                {
                    // Converts the library exception into the public one so callers need no
                    // reference to TelriVio types, while ErrorNumber and the inner exception keep
                    // the server's details.
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.RealPath = " + m_sRealPath);
                return m_sRealPath;
            }
            internal set
            {
                m_sRealPath = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.RealPath = " + m_sRealPath);
            }
        }
            
        /// <summary>
        /// The name of the node / file, last segment of LogicalPath.
        /// </summary>
        public string Name
        {
            get
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    // The name comes from the node info's base name on each read; the field is
                    // only a cache of the last answer.
                    m_sName = wrap.GetNodeInfo(m_sLogicalPath).GetBaseName();
                    wrap.Dispose();
                    Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.Name = " + m_sName);
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_sName;
            }
        }

        /// <summary>
        /// Access rights of the node. 
        /// </summary>
        public ControlAccessRights AccessRights
        {
            get
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    // A new ControlAccessRights is built from the raw access mask on each
                    // successful read, passing this node along with it.
                    WrapperNode nodeWrap = wrap.GetNodeInfo(m_sLogicalPath);
                    wrap.Dispose();
                    // When the service returns no node info, only a warning is logged and the
                    // previously held rights object is returned, which is the default one from
                    // InitNode if no read has succeeded yet.
                    if (nodeWrap != null)
                    {
                        m_AccessRights = new ControlAccessRights(this, nodeWrap.GetAccessMask());
                        Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0,
                            "   get Node.AccessRights, Delete = " + m_AccessRights.Delete.ToString() +
                            ", Execute = " + m_AccessRights.Execute.ToString() +
                            ", List = " + m_AccessRights.List.ToString() +
                            ", Read = " + m_AccessRights.Read.ToString() +
                            ", Write = " + m_AccessRights.Write.ToString());
                    }
                    else
                        Logging.Log(TraceLevel.Warning, SvcEnum.FileSvc, 0, "   get Node.AccessRights, nodeWrap = null.");
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_AccessRights;
            }
            set
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    WrapperNode nodeWrap = wrap.GetNodeInfo(m_sLogicalPath);
                    // The node info is requested first as an existence check; when it is missing,
                    // the given value is discarded, the stored rights stay unchanged and only a
                    // warning is logged.
                    if (nodeWrap != null)
                    {
                        m_AccessRights = value;
                        Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0,
                            "   set Node.AccessRights, Delete = " + m_AccessRights.Delete.ToString() +
                            ", Execute = " + m_AccessRights.Execute.ToString() +
                            ", List = " + m_AccessRights.List.ToString() +
                            ", Read = " + m_AccessRights.Read.ToString() +
                            ", Write = " + m_AccessRights.Write.ToString());
                        // The rights are converted to their mask string and written to the server
                        // for the logical path, after the value has already been stored locally.
                        wrap.SetAccessLevels(m_sLogicalPath, m_AccessRights.ToSlAccessMaskString());
                    }
                    else
                        Logging.Log(TraceLevel.Warning, SvcEnum.FileSvc, 0, "   set Node.AccessRights, nodeWrap = null.");
                    wrap.Dispose();
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
            }
        }

        /// <summary>
        /// File attributes of this node. 
        /// </summary>
        public NodeAttributes Attributes
        {
            get
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    // Size and LastAccess are written into the same NodeAttributes instance that
                    // is then returned, so a reference a caller kept from an earlier read also
                    // sees the new values.
                    WrapperNode nodeWrap = wrap.GetNodeInfo(m_sLogicalPath);
                    wrap.Dispose();
                    if (nodeWrap != null)
                    {
                        m_Attributes.Size = nodeWrap.GetSize();
                        // LastAccess receives the last write time reported by the service.
                        m_Attributes.LastAccess = nodeWrap.GetLastWriteTime();
                        Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0,
                            "   get Node.Attributes, size = " + m_Attributes.Size.ToString() +
                            ", lastwrite = " + m_Attributes.LastAccess.ToLongTimeString());
                    }
                    else
                        Logging.Log(TraceLevel.Warning, SvcEnum.FileSvc, 0, "   get Node.Attributes, nodeWrap = null.");
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_Attributes;
            }
        }

        /// <summary>
        /// Indicates if a node exists or not.
        /// </summary>
        public bool Exists
        {
            get
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    // Existence is asked of the server on every read; the internal setter's value
                    // is replaced the next time this getter runs.
                    m_bExists = wrap.Exists(m_sLogicalPath);
                    wrap.Dispose();
                    Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.Exists = " + m_bExists.ToString());
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_bExists;
            }
            internal set
            {
                m_bExists = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.Exists = " + m_bExists.ToString());
            }
        }

        /// <summary>
        /// Indicates if a node is a directory (true) or a node is a file (false).
        /// </summary>
        public bool IsDirNode
        {
            get
            {
                try
                {
                    // The folder flag is only queried for an existing node; for a missing node the
                    // getter returns the last stored value, false at start or whatever the setter
                    // assigned.
                    if (Exists == true)
                    {
                        FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                        m_bIsDirNode = wrap.GetNodeInfo(m_sLogicalPath).GetIsFolder();
                        wrap.Dispose();
                    }
                    Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.IsDirNode = " + m_bIsDirNode.ToString());
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_bIsDirNode;
            }
            set
            {
                m_bIsDirNode = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.IsDirNode = " + m_bIsDirNode.ToString());
            }
        }

        /// <summary>
        /// Indicates if a node is for the NC. 
        /// </summary>
        public bool IsNcNode
        {
            get
            {
                try
                {
                    FileSvcWrapper wrap = new FileSvcWrapper(m_Server);
                    // Whether the path belongs to the NC is decided by the service's IsPathNC
                    // check, not by parsing the path here.
                    m_bIsNcNode = wrap.IsPathNC(m_sLogicalPath);
                    wrap.Dispose();
                    Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.IsNcNode = " + m_bIsNcNode.ToString());
                }
                catch (TelriVio.FileSvcException e)
                {
                    throw new FileSvcException(e.Message, e.ErrorNumber, e);
                }
                return m_bIsNcNode;
            }
            set
            {
                m_bIsNcNode = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.IsNcNode = " + m_bIsNcNode.ToString());
            }
        }

        /// <summary>
        /// Indicates if a node is for the PLC. 
        /// </summary>
        public bool IsPlcNode
        {
            get
            {
                // PLC is derived as the remaining case: neither OS nor NC. IsOsNode is evaluated
                // first, and when it is true the && skips IsNcNode, so an OS node costs one Exists
                // query and any other node costs an Exists query plus an IsPathNC query.
                if (IsOsNode == false && IsNcNode == false)
                    m_bIsPlcNode = true;
                else
                    m_bIsPlcNode = false;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.IsPlcNode = " + m_bIsPlcNode.ToString());
                return m_bIsPlcNode;
            }
            // The getter recomputes the flag on every read, so a value set here is replaced on the
            // next read.
            set
            {
                m_bIsPlcNode = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.IsPlcNode = " + m_bIsPlcNode.ToString());
            }
        }

        /// <summary>
        /// Indicates if a node is for the OS. 
        /// </summary>
        public bool IsOsNode
        {
            get
            {
                // A path counts as OS only if it exists and its second character is a colon, e.g.
                // an existing "C:\data\a.txt" gives true while a path with any other second
                // character gives false; the length test keeps index 1 valid for one-character
                // paths.
                if (Exists == true && m_sLogicalPath.Length > 1 && m_sLogicalPath[1] == ':')
                    m_bIsOsNode = true;
                else
                    m_bIsOsNode = false;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   get Node.IsOsNode = " + m_bIsOsNode.ToString());
                return m_bIsOsNode;
            }
            // As with IsPlcNode, the getter recomputes this flag, so a value set here does not
            // survive the next read.
            set
            {
                m_bIsOsNode = value;
                Logging.Log(TraceLevel.Verbose, SvcEnum.FileSvc, 0, "   set Node.IsOsNode = " + m_bIsOsNode.ToString());
            }
        }

        /// <summary>
        /// Creates a new Siemens.Elsavel.Operate.Services.Node object with a specified path.
        /// </summary>
        /// <param name="logicalPath">Logical path of the node.</param>
        public Node(string logicalPath)
        {
            Logging.StepIn(SvcEnum.FileSvc, "Node.Node() - Path = " + logicalPath);
            // Only the path is checked for null; the server argument is passed on unchecked.
            if (logicalPath == null)
                throw new ArgumentNullException();
            // The one-argument form uses an empty server string for every file-service call.
            InitNode(logicalPath,"");
            Logging.StepOut(SvcEnum.FileSvc, "Node.Node()");
        }
        /// <summary>
        /// Creates a new Siemens.Elsavel.Operate.Services.Node object with a specified path.
        /// </summary>
        /// <param name="logicalPath">Logical path of the node.</param>
        public Node(string logicalPath, string server)
        {
            Logging.StepIn(SvcEnum.FileSvc, "Node.Node() - Path = " + logicalPath + ", server = " + server);
            if (logicalPath == null)
                throw new ArgumentNullException();
            InitNode(logicalPath, server);
            Logging.StepOut(SvcEnum.FileSvc, "Node.Node()");
        }

        /// <summary>
        /// This member overrides Object.Finalize.
        /// </summary>
        ~Node()
        {
            // The finalizer passes false so no managed objects are touched during finalization.
            Dispose(false);
        }

        #region IDisposable Members

        /// <summary>
        /// Releases all resources used by this Siemens.Elsavel.Operate.Services.Node.
        /// </summary>
        public void Dispose()
        {
            Logging.StepIn(SvcEnum.FileSvc, "Node.Dispose()");
            Dispose(true);
            // After an explicit dispose the finalizer is suppressed, so Dispose(false) does not
            // run a second time.
            GC.SuppressFinalize(this);
            Logging.StepOut(SvcEnum.FileSvc, "Node.Dispose()");
        }

        #endregion

        /// <summary>
        /// Server
        /// </summary>
        public string Server
        {
            get
            {
                return m_Server;
            }
        }

        /// <summary>
        /// Resets the cached strings and creates default attribute and access-rights objects, which
        /// the AccessRights and Attributes getters return when the service gives no node info.
        /// </summary>
        private void InitNode(string logicalPath, string server)
        {
            m_Server = server;
            m_sLogicalPath = logicalPath;
            m_sRealPath = null;
            m_sName = null;
            m_Attributes = new NodeAttributes();
            m_AccessRights = new ControlAccessRights();
        }
        #region dispose this class
        /// <summary>
        /// Releases all resources used by this Siemens.Elsavel.Operate.Services.Node.
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes repeated Dispose calls do nothing after the first.
            if (!m_bIsDisposed)
            {
                // Only an explicit Dispose drops the references to the contained attribute and
                // access-rights objects; the finalizer path just sets the flag.
                if (disposing)
                {
                    // Contained objects
                    m_AccessRights = null;
                    m_Attributes = null;
                }
                // Native resources	
                m_bIsDisposed = true;
            }
        }
        #endregion

        #region private members
        /// <summary>
        /// Starts as an empty string and is overwritten by InitNode with the constructor's server
        /// argument.
        /// </summary>
        private string m_Server = "";
        private bool m_bIsDisposed = false;
        private string m_sLogicalPath = null;
        private string m_sRealPath = null;
        private string m_sName = null;
        private NodeAttributes m_Attributes = null;
        private ControlAccessRights m_AccessRights = null;
        /// <summary>
        /// These cached flags start as false and hold the last value read from the service or
        /// assigned by a setter.
        /// </summary>
        private bool m_bExists = false;
        private bool m_bIsDirNode = false;
        private bool m_bIsNcNode = false;
        private bool m_bIsPlcNode = false;
        private bool m_bIsOsNode = false;
        #endregion
    }
}
