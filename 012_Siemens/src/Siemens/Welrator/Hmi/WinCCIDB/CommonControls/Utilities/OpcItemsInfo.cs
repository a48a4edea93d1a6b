/*
 * Converts OPC DA browse results into simple item records and helps open connections to servers.
 * GetComVariable builds an OpcItemsInfo from a BrowseElement by reading its data-type and
 * access-rights properties into a Type and a label from OpcItemConstants. GetServer builds an
 * unconnected Opc.Da.Server from a display name and a host. ServerConnect connects it and reports
 * the outcome as an OpcdaServerState. GetDataType converts a .NET type name into a VARIANT type
 * description taken from ServerConnectionManager, with an "Array of" prefix for names ending in
 * "[]".
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using Opc.Da;
using System.Collections;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    /// <summary>
    /// State of an OPC DA server after a connection attempt
    /// </summary>
    internal enum OpcdaServerState
    {
        /// <summary>
        /// Starting value in ServerConnect. It is also returned for a null server, or for a server
        /// that is still not connected after the attempt.
        /// </summary>
        NotConnected,
        /// <summary>
        /// Set when Connect throws ConnectFailedException.
        /// </summary>
        Failed,
        /// <summary>
        /// Set when Connect throws an ExternalException, which covers COM errors, or an
        /// InvalidCastException.
        /// </summary>
        CommFault,
        /// <summary>
        /// Reported whenever the server says it is connected, including when it was already
        /// connected before the call.
        /// </summary>
        Running
    }

    /// <summary>
    /// Holds the values of one browsed item. The parameterless constructor leaves DataType null and
    /// the three strings empty.
    /// </summary>
    internal class OpcItemsInfo
    {
        private string m_Name;
        /// <summary>
        /// Null when the item reported no data-type property, or a property value that is not a
        /// Type.
        /// </summary>
        private Type m_DataType;
        /// <summary>
        /// When built by GetComVariable, this is one of the access-right labels in
        /// OpcItemConstants, or OpcItemPropertyNotAvailable.
        /// </summary>
        private string m_AccessLevel;
        /// <summary>
        /// The full item id, including any path prefix added by GetComVariable.
        /// </summary>
        private string m_ItemId;

        public string Name
        {
            get { return m_Name; }
            set { m_Name = value; }
        }

        public Type DataType
        {
            get { return m_DataType; }
            set { m_DataType = value; }
        }
        public string AccessLevel
        {
            get { return m_AccessLevel; }
            set { m_AccessLevel = value; }
        }

        public string ItemId
        {
            get { return m_ItemId; }
            set { m_ItemId = value; }
        }
        public OpcItemsInfo()
        {
            m_Name = string.Empty;
            m_DataType = null;
            m_AccessLevel = string.Empty;
            m_ItemId = string.Empty;
        }

        public OpcItemsInfo(string name, Type dataType, string accessLevel, string itemId)
        {
            m_Name = name;
            m_DataType = dataType;
            m_AccessLevel = accessLevel;
            m_ItemId = itemId;
        }

        #region GetComVariable

        public static OpcItemsInfo GetComVariable(BrowseElement element)
        {
            OpcItemsInfo ocpItemInfo = null;
            // If the element has a path, it is prefixed with a slash. For example, ItemPath "Dev1"
            // and ItemName "Tag.A" give "Dev1/Tag.A". A null or empty path leaves the item name
            // unchanged.
            string itemId=element.ItemName; //item Id.
            if (!string.IsNullOrEmpty(element.ItemPath))
            {
                itemId=itemId.Insert(0, element.ItemPath + '/');
            }
            // Keyed by property ID, so each property keeps only the first value the loop meets.
            Hashtable hashtableProperties = new Hashtable();

            if (element.Properties!=null)
            {
                // fetch properties
                foreach (ItemProperty property in element.Properties)
                {
                    try
                    {
                        if (property.ID == Property.DATATYPE)
                        {
                            // A later duplicate of the same property ID is ignored, so the first
                            // value wins.
                            if (!hashtableProperties.ContainsKey(Property.DATATYPE))
                            {
                                hashtableProperties.Add(Property.DATATYPE, property.Value);
                            }
                        }
                        else if (property.ID == Property.ACCESSRIGHTS)
                        {

                            if (!hashtableProperties.ContainsKey(Property.ACCESSRIGHTS))
                            {
                                hashtableProperties.Add(Property.ACCESSRIGHTS, property.Value);
                            }
                        }
                    }
                    catch (Exception err)
                    {
                            // Any failure while reading a property stops the whole conversion,
                            // with the cause kept as the inner exception.
                            throw new IdbcsException("OPC Items", err);
                    }

                }

                string AccessRight = string.Empty;
                // If no access-rights property was reported, the access right is unknown.
                object accessValue = hashtableProperties[Property.ACCESSRIGHTS];
                // A missing access-rights entry becomes a null nullable value, which falls to the
                // default case. Any enum value not listed below also falls there.
                switch (accessValue == null ? (accessRights?)null : (accessRights)accessValue)
                {
                    case accessRights.readable:
                        AccessRight = OpcItemConstants.OpcItemAccessRightReadable;
                        break;

                    case accessRights.readWritable:
                        AccessRight = OpcItemConstants.OpcItemAccessRightReadWritable;
                        break;

                    case accessRights.writable:
                        AccessRight = OpcItemConstants.OpcItemAccessRightWritable;
                        break;

                    default:
                        AccessRight = OpcItemConstants.OpcItemAccessRightUnknown;
                        break;
                }
                // The "as" cast gives null when the data-type property was absent or its value is
                // not a Type.
                ocpItemInfo = new OpcItemsInfo(element.Name, hashtableProperties[Property.DATATYPE] as Type, AccessRight, itemId);
            }
            else
            {
                // With no property collection at all, the item gets a null DataType and the
                // not-available marker in place of an access right.
                ocpItemInfo = new OpcItemsInfo(element.Name, null, OpcItemConstants.OpcItemPropertyNotAvailable, itemId);
            }
            return ocpItemInfo;
        }
        #endregion

        #region getting the data from Interface
        /// <summary>
        /// Creates an OpcDa Server instance for the given server name and host. 
        /// </summary>
        /// <param name="serverName"></param>
        /// <param name="host"></param>
        /// <returns></returns>
        public Opc.Da.Server GetServer(string serverName, string host)
        {
            // Stays null when serverName is null or empty. No connection is made in this method.
            Opc.Da.Server server = null;
            string name = string.Empty;
            if (!string.IsNullOrEmpty(serverName))
            {
                if (MeansLocalHost(host))
                {
                    host = OpcItemConstants.LocalHost;
                }

                //getting the server name-which is an opc Server
                if ((serverName.ToLower(CultureInfo.CreateSpecificCulture("en-US")).Contains('(')) && (serverName.ToLower(System.Globalization.CultureInfo.CreateSpecificCulture("en-US")).Contains(')')))
                {
                    // Removes everything from the first '(' through the first ')'. For example,
                    // "Vendor.Server (DA)" becomes "Vendor.Server ", and the space before the
                    // parenthesis is kept.
                    int firstcontained = serverName.IndexOf('(');
                    int lastcontained = serverName.IndexOf(')');
                    name = serverName.Remove(firstcontained, (lastcontained - firstcontained) + 1);
                }
                else
                {
                    name = serverName;
                }

                Opc.URL url = new Opc.URL();
                url.Path = name;
                url.Scheme = "opcda";
                url.HostName = host;
                // The COM factory makes the server object talk to COM-based OPC servers.
                // Connecting is left to ServerConnect.
                Opc.Da.Server opcServer = new Opc.Da.Server(new OpcCom.Factory(), url);
                server = opcServer;
            }
            return server;
        }

        /// <summary>
        /// Connect is attempted only for a non-null server that is not yet connected. A server that
        /// is already connected skips the attempt and is reported as Running.
        /// </summary>
        public OpcdaServerState ServerConnect(Opc.Da.Server server, string lastItemId)
        {
            OpcdaServerState serverState = OpcdaServerState.NotConnected;
            if (server != null && !server.IsConnected)
            {
                try
                {
                    server.Connect();
                }

                catch (Opc.ConnectFailedException cfe)
                {
                    // Nulling the local reference makes the check below skip the server, so the
                    // failure state set here is what the method returns.
                    server = null;
                    serverState = OpcdaServerState.Failed;
                }

                catch (ExternalException ee)
                {
                    server = null;
                    serverState = OpcdaServerState.CommFault;
                }

                catch (System.InvalidCastException ice)
                {
                    server = null;
                    serverState = OpcdaServerState.CommFault;
                }
            }

            // After a successful Connect, or when no connect was needed, the final state is taken
            // from the server's own IsConnected flag.
            if (server != null)
            {
                if (!server.IsConnected)
                {
                    serverState = OpcdaServerState.NotConnected;
                }
                else
                {
                    serverState = OpcdaServerState.Running;
                }
            }
            return serverState;
        }

        /// <summary>
        /// Matches exactly and case-sensitively, so "LOCALHOST" or "::1" count as remote.
        /// </summary>
        public static bool MeansLocalHost(string host)
        {
            bool isLocalHost = false;
            if (string.IsNullOrEmpty(host) || host == "127.0.0.1"
                   || host == "<Local>" || host == "localhost")
            {
                isLocalHost = true;
            }

            return isLocalHost;
        }

       #endregion

        /// <summary>
        /// Example: "System.Int32[]" sets isArrayType, is trimmed to "System.Int32", maps to the
        /// VT_I4 description, and comes back as "Array of " plus that description.
        /// </summary>
        public string GetDataType(string dataType)
        {
            string dataTypeString= dataType;

            bool isArrayType = false;
            // The VARIANT codes below are turned into display text by the shared connection
            // manager.
            ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
            
            // Check if the type is an Array type variable. If so remove 
            //the array string from the end.
            if (dataType.EndsWith("[]"))
            {
                isArrayType = true;
                // Drops the last two characters, the "[]" suffix, so that the base type name can
                // match a case below.
                dataType = dataType.Remove((dataType.Length - 2), 2);
            }

            try
            {
                switch (dataType)
                {
                    case "System.Double":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_R8);
                        break;

                    case "System.String":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_BSTR);
                        break;

                    // Guid has no VARIANT type of its own here and is shown as a string type, the
                    // same as System.String.
                    case "System.Guid":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_BSTR);
                        break;

                    case "System.Decimal":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_DECIMAL);
                        break;

                    case "System.DateTime":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_DATE);
                        break;

                    case "System.Boolean":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_BOOL);
                        break;

                    case "System.UInt16":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_UI2);
                        break;

                    case "System.UInt32":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_UI4);
                        break;

                    case "System.UInt64":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_UI8);
                        break;

                    case "System.Byte":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_UI1);
                        break;

                    case "System.SByte":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_I1);
                        break;

                    case "System.Int16":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_I2);
                        break;

                    case "System.Int32":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_I4);
                        break;

                    case "System.Int64":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_I8);
                        break;

                    case "System.Single":
                        dataTypeString = serverConnectionManager.DataTypeString((short)VarEnum.VT_R4);
                        break;

                    default:
                        {
                            // Only full System type names match above. Names such as "int", or any
                            // other type, give this text, and an array of such a type gives "Array
                            // of Unknown Type".
                            dataTypeString = "Unknown Type";
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                throw new IdbcsException("Get Data Type Method", e);
            }

            // The prefix is skipped when the manager returned null or empty text for an array
            // type.
            if (!string.IsNullOrEmpty(dataTypeString) & isArrayType)
            {
                dataTypeString = "Array of " + dataTypeString;
            }

            return dataTypeString;
        }
    }
}
