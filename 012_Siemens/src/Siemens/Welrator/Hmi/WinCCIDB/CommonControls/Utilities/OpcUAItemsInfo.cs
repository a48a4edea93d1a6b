/*
 * Describes one OPC UA item by name, .NET data type, access-level text and item identifier, and
 * turns raw item attributes into display text. GetAccessLevel converts the numeric access-level
 * bit mask into a comma-joined list of labels from OpcUAItemConstants. GetDataType maps an OPC UA
 * type name onto a COM variant type code and asks the ServerConnectionManager singleton for that
 * code's text. The two conversions share no state and read none of the item fields, so they can be
 * called in any order.
 */
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities
{
    using Opc.Ua;
    using System.Runtime.InteropServices;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

    /// <summary>
    /// Plain mutable holder; the properties pass values straight through to the fields with no
    /// validation.
    /// </summary>
    internal class OpcUAItemsInfo
    {
        private string m_Name;
        /// <summary>
        /// The parameterless constructor leaves this null, so code that reads DataType must handle
        /// a missing type.
        /// </summary>
        private Type m_DataType;
        private string m_AccessLevel;
        private string m_ItemId;
        /// <summary>
        /// Separator between access-right labels, with no following space, giving text such as
        /// "Current Read,History Read".
        /// </summary>
        private const string Comma = ",";

        public string Name
        {
            get
            {
                return this.m_Name;
            }

            set
            {
                this.m_Name = value;
            }
        }

        public Type DataType
        {
            get
            {
                return this.m_DataType;
            }

            set
            {
                this.m_DataType = value;
            }
        }

        public string AccessLevel
        {
            get
            {
                return this.m_AccessLevel;
            }

            set
            {
                this.m_AccessLevel = value;
            }
        }

        public string ItemId
        {
            get
            {
                return this.m_ItemId;
            }

            set
            {
                this.m_ItemId = value;
            }
        }

        /// <summary>
        /// Starts every string field empty and the type null, so no string property is null until a
        /// setter assigns one.
        /// </summary>
        public OpcUAItemsInfo()
        {
            this.m_Name = string.Empty;
            this.m_DataType = null;
            this.m_AccessLevel = string.Empty;
            this.m_ItemId = string.Empty;
        }

        /// <summary>
        /// Stores the arguments as given; null strings are kept and are not replaced by empty ones.
        /// </summary>
        public OpcUAItemsInfo(string name, Type dataType, string accessLevel, string itemId)
        {
            this.m_Name = name;
            this.m_DataType = dataType;
            this.m_AccessLevel = accessLevel;            
            this.m_ItemId = itemId;
        }       

        /// <summary>
        /// Tests the four OPC UA access bits in a fixed order, CurrentRead (1), CurrentWrite (2),
        /// HistoryRead (4) and HistoryWrite (8), and appends the label of each set bit, putting a
        /// comma before every label but the first. For example, 5 sets CurrentRead and HistoryRead
        /// and yields "Current Read,History Read", while 15 yields all four labels in that order.
        /// Bits outside these four add nothing.
        /// </summary>
        public static string GetAccessLevel(int nAccessLevel)
        {
            // The result is built up label by label and stays empty until the first set bit is
            // found.
            string accesslevel = string.Empty;
            string accesslevelstring = string.Empty;
            if ((nAccessLevel & Opc.Ua.AccessLevels.CurrentRead) != 0)
            {
                accesslevelstring = OpcUAItemConstants.OpcUAItemAccessRightReadable;
                // No comma check is needed here because this is the first label that can be added.
                accesslevel += accesslevelstring;
            }
            if ((nAccessLevel & Opc.Ua.AccessLevels.CurrentWrite) != 0)
            {
                accesslevelstring = OpcUAItemConstants.OpcUAItemAccessRightWritable;
                // The length test decides whether a comma is needed: mask 2 alone gives just
                // "Current Write", while mask 3 gives "Current Read,Current Write".
                accesslevel = accesslevel.Length > 0 ? accesslevel + Comma + accesslevelstring : accesslevelstring;
            }

            if ((nAccessLevel & Opc.Ua.AccessLevels.HistoryRead) != 0)
            {
                accesslevelstring = OpcUAItemConstants.OpcUAItemAccessRightHistoryReadable;
                accesslevel = accesslevel.Length > 0 ? accesslevel + Comma + accesslevelstring : accesslevelstring;
            }

            if ((nAccessLevel & Opc.Ua.AccessLevels.HistoryWrite) != 0)
            {
                accesslevelstring = OpcUAItemConstants.OpcUAItemAccessRightHistoryWritable;
                accesslevel = accesslevel.Length > 0 ? accesslevel + Comma + accesslevelstring : accesslevelstring;
            }

            if (nAccessLevel == 0)
            {
                accesslevelstring = OpcUAItemConstants.OpcUAItemAccessRightUnknown;                
            }

            return accesslevel;
        }

        /// <summary>
        /// Method to determine item's data type text.
        /// </summary>
        /// <param name="dataType">Data type of item.</param>
        /// <returns>Data type string.</returns>
        public string GetDataType(string dataType)
        {            
            string retVal = dataType;
            bool isArray = false;
            // The singleton is fetched before the try block, so a failure here is not wrapped in
            // IdbcsException.
            ServerConnectionManager serverConnectionManager = ServerConnectionManager.SingletonInstance;
            // dataType must not be null, because EndsWith runs before the try block. An array name
            // such as "Int32[]" loses its last two characters here, leaving "Int32" for the
            // lookup, and isArray records that the prefix must be added later.
            if (dataType.EndsWith("[]"))
            {
                isArray =true;
                dataType = dataType.Remove(dataType.Length - 2, 2);                
            }
            try
            {
               
                // Matching is exact and case-sensitive, so "int32" or a name with extra spaces
                // falls to the default branch. Several names share one variant code: Int16 and
                // Integer both use VT_I2; Float, Single and Number use VT_R4; and text-like types
                // such as String, NodeId, Guid and LocalizedText use VT_BSTR. The returned text
                // comes from DataTypeString, not from the switch itself.
                switch (dataType)
                {                
                    case "BaseDataType":
                        retVal =  serverConnectionManager.DataTypeString((int)VarEnum.VT_I1);
                        break;
                    case "Boolean":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BOOL);
                        break;
                    case "Byte":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI1);
                        break;
                    case "ByteString":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI8);
                        break;
                    case "DateTime":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_DATE);
                        break;
                    case "Double":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_R8);
                        break;
                    case "Duration":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break; 
                    case "ExpandedNodeId":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "Float":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_R4);
                        break;
                    case "Guid":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "HeaterStatus":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI4);
                        break;
                    case "ImagePNG":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "Int16":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I2);
                        break;
                    case "Int32":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I4);
                        break;
                    case "Int64":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I8);
                        break;
                    case "Integer":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I2);
                        break;
                    case "LocalizedText":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "NodeId":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "Number":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_R4);
                        break;
                    case "NumericRange":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "Priority":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I4);
                        break;
                    case "QualifiedName":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "SByte":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I1);
                        break;
                    case "ServerState":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_I4);
                        break;
                    case "StatusCode":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "String":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "UInt16":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI2);
                        break;
                    case "UInt32":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI4);
                        break;
                    case "UInt64":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI8);
                        break;
                    case "UInteger":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_UI2);
                        break;
                    case "UtcTime":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_DATE);
                        break;
                    case "XmlElement":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);
                        break;
                    case "Decimal":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_DECIMAL);
                        break;
                    case "Single":
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_R4);
                        break;
                    // Any name not listed above is shown with the VT_BSTR text.
                    default:
                        retVal = serverConnectionManager.DataTypeString((int)VarEnum.VT_BSTR);                        
                        break;
                }
            }
            catch (Exception exception)
            {           
                // Any exception raised by a DataTypeString call is rethrown as IdbcsException,
                // passing this context text together with the original exception.
                throw new IdbcsException("Get Data Type Method", exception);
            }

            // The prefix is added only when the lookup produced text. For example, "Int32[]"
            // yields "Array of " followed by the VT_I4 text, while a null or empty lookup result
            // is returned unchanged, with no prefix.
            if (!string.IsNullOrEmpty(retVal) & isArray)
            {
                retVal = "Array of " + retVal;
            }

            // Every switch branch overwrites retVal, so the dataType argument itself is never
            // returned when no exception occurs.
            return retVal;
        }
    }
}
