/*
 * Moves a core object's trigger provider settings between its property container and XML, and runs
 * a modal dialog for editing them. WriteProviderNode and WriteTriggerGroupNode read property
 * values by their full keys and build separate Provider and TriggerGroup elements.
 * ReadTriggerProviderNode copies a node into its own document and writes the values back into the
 * IOPCServerData and ITriggerSettingsData attribute sets. It maps access codes back the same way
 * the writer produced them. For editing, TriggerProviderInit caches the property container and
 * builds a dialog around a TriggerProviderControl. SetValues fills the control, and the dialog is
 * shown modally; OkButton_Click writes the edited values back through the container.
 */
using System;
using System.Linq;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.ExceptionHandling;
using Siemens.Automation.Basics.Security;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Properties;
using Siemens.Automation.CommonServices.PropertyContainerModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.CommonCommands;
using Siemens.Automation.ObjectFrame.ModelType;
using Siemens.Automation.UI;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.Common;

using System.Xml;
using System.Xml.XPath;
using System.ServiceModel;
using System.Drawing;
using System.Globalization;
using System.Data;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// The static members use no instance state. The event handlers and SetValues rely on fields
    /// that only TriggerProviderInit sets.
    /// </summary>
    public class TriggerProvider
    {
        #region Members

        /// <summary>
        /// Passed to each TriggerProviderControl that TriggerProviderInit creates.
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// Replaced on every TriggerProviderInit call; the button handlers act on the latest
        /// dialog.
        /// </summary>
        private DialogWindow m_TriggerProvDialog;
        private Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.TriggerProviderControl m_TriggerProvControl;

        /// <summary>
        /// Set by TriggerProviderInit. The cast there fails for a core object that is not an
        /// IServiceProvider.
        /// </summary>
        private ICoreObject m_CoreObject;

        /// <summary>
        /// Null when the core object offers no IPropertyContainer; SetValues and OkButton_Click
        /// index into it without checking.
        /// </summary>
        private IPropertyContainer m_PropertyContainer;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="iWorkingContext">working ontext</param>
        public TriggerProvider(IWorkingContext iWorkingContext)
        {
            m_WorkingContext = iWorkingContext;
        }

        #endregion Constructor

        #region Methods
        /// <summary>
        /// WriteProviderNode
        /// </summary>
        public static IXPathNavigable WriteProviderNode(ICoreObject coreObject)
        {
            // A null core object or a missing property container yields null rather than an
            // exception, so callers must handle null.
            if (coreObject == null)
            {
                return null;
            }

            IServiceProvider serviceProvider = (IServiceProvider)coreObject;

            IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

            if (propertyContainer == null)
            {
                return null;
            }
            // Each call owns a new XmlDocument, and the returned node belongs to it. To add the
            // node to another document, the caller must ImportNode it first, as
            // ReadTriggerProviderNode does.
            XmlDocument triggerprovxmldoc = new XmlDocument();
            var rootNode = triggerprovxmldoc.CreateNode(XmlNodeType.Element, "Provider", null);
            triggerprovxmldoc.AppendChild(rootNode);

            // The UID, ProgID and Name attributes are fixed literals that are the same for every
            // core object. Only the child elements' text comes from properties.
            var rootAttribs = triggerprovxmldoc.CreateAttribute("UID");
            rootAttribs.Value = "Ref-11";
            rootNode.Attributes.SetNamedItem(rootAttribs);
            var rootAttrib1 = triggerprovxmldoc.CreateAttribute("ProgID");
            rootAttrib1.Value = "SITBTP.IDBProvider";
            rootNode.Attributes.SetNamedItem(rootAttrib1);
            var rootAttrib2 = triggerprovxmldoc.CreateAttribute("Name");
            rootAttrib2.Value = "TriggerProvider";
            rootNode.Attributes.SetNamedItem(rootAttrib2);
            var progIdNode = triggerprovxmldoc.CreateNode(XmlNodeType.Element, "ProgID", null);
            rootNode.AppendChild(progIdNode);
            // Each text is PropertyValue.ToString(), so a property holding null throws
            // NullReferenceException here, and this method does not catch it.
            var progIdtext = triggerprovxmldoc.CreateTextNode(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"].PropertyValue.ToString());
            progIdNode.AppendChild(progIdtext);
            var nodeNode = triggerprovxmldoc.CreateNode(XmlNodeType.Element, "Node", null);
            rootNode.AppendChild(nodeNode);
            var nodeText = triggerprovxmldoc.CreateTextNode(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"].PropertyValue.ToString());
            nodeNode.AppendChild(nodeText);
            // ReadTriggerProviderNode finds these children by tag name, so their order here does
            // not matter to it.
            var clsIdNode = triggerprovxmldoc.CreateNode(XmlNodeType.Element, "CLSID", null);
            rootNode.AppendChild(clsIdNode);
            var clsIdText = triggerprovxmldoc.CreateTextNode(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"].PropertyValue.ToString());
            clsIdNode.AppendChild(clsIdText);
            var transItemNode = triggerprovxmldoc.CreateNode(XmlNodeType.Element, "TransactionItem", null);
            rootNode.AppendChild(transItemNode);
            var transItemText = triggerprovxmldoc.CreateTextNode(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TransactionSecItem"].PropertyValue.ToString());
            transItemNode.AppendChild(transItemText);
            return rootNode;
        }
        /// <summary>
        /// WriteTriggerGroupNode
        /// </summary>
        public static IXPathNavigable WriteTriggerGroupNode(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                return null;
            }

            IServiceProvider serviceProvider = (IServiceProvider)coreObject;

            IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

            if (propertyContainer == null)
            {
                return null;
            }

            // This method builds and owns its own document, in the same way as WriteProviderNode.
            XmlDocument tpgroupxmldoc = new XmlDocument();
            var tpGrpNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "TriggerGroup", null);
            tpgroupxmldoc.AppendChild(tpGrpNode);

            var rootAttribs = tpgroupxmldoc.CreateAttribute("UID");
            rootAttribs.Value = "Ref-13";
            tpGrpNode.Attributes.SetNamedItem(rootAttribs);
            var tpgrpAttrib1 = tpgroupxmldoc.CreateAttribute("Name");
            tpgrpAttrib1.Value = "TriggerGroup";
            tpGrpNode.Attributes.SetNamedItem(tpgrpAttrib1);
            var tpgrpAttrib2 = tpgroupxmldoc.CreateAttribute("Description");
            tpgrpAttrib2.Value = "Trigger Data Config";
            tpGrpNode.Attributes.SetNamedItem(tpgrpAttrib2);
            var tpexpNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "TriggerExpression", null);
            tpGrpNode.AppendChild(tpexpNode);

            var tpexpAttrib = tpgroupxmldoc.CreateAttribute("ScriptLanguage");
            // Stores the enum's name. The reader maps exactly "VBScript" back to VBScript and any
            // other text to JScript.
            tpexpAttrib.Value = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.ScriptingStyle"].PropertyValue.ToString();
            tpexpNode.Attributes.SetNamedItem(tpexpAttrib);
            var expNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "Expression", null);
            tpexpNode.AppendChild(expNode);
            var nodeText = tpgroupxmldoc.CreateTextNode(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.Expression"].PropertyValue.ToString());
            expNode.AppendChild(nodeText);
            // A missing list, or a value of another type, returns the group with only its
            // TriggerExpression child.
            TPConnectionList tpConnectList = propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TPConnectionList"].PropertyValue as TPConnectionList;
            if (tpConnectList == null)
            {
                return tpGrpNode;
            }

            // Each list entry becomes one TPConnection element, added directly under TriggerGroup
            // after TriggerExpression.
            for (int i = 0; i < tpConnectList.Count; i++)
            {
                var tpPointNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "TPConnection", null);
                tpGrpNode.AppendChild(tpPointNode);

                ITPConnectionData tpConnection = tpConnectList.ElementAt(i);

                var tpUIDNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "UID", null);
                tpPointNode.AppendChild(tpUIDNode);
                // Every TPConnection gets the same UID text; ReadTriggerProviderNode does not read
                // UID.
                var tpuidNodeText = tpgroupxmldoc.CreateTextNode("Ref-14");
                tpUIDNode.AppendChild(tpuidNodeText);
                var tpnameNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "Name", null);
                tpPointNode.AppendChild(tpnameNode);
                var tpnameNodeText = tpgroupxmldoc.CreateTextNode(tpConnection.AliasName);
                tpnameNode.AppendChild(tpnameNodeText);
                var tpIDNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "ItemID", null);
                tpPointNode.AppendChild(tpIDNode);
                var tpIDNodeText = tpgroupxmldoc.CreateTextNode(tpConnection.TriggerItem);
                tpIDNode.AppendChild(tpIDNodeText);
                var tpdatatypeNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "DataType", null);
                tpPointNode.AppendChild(tpdatatypeNode);
                var tpdatatypeNodeText = tpgroupxmldoc.CreateTextNode(tpConnection.DataType);
                tpdatatypeNode.AppendChild(tpdatatypeNodeText);
                var tpaccessNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "Access", null);
                tpPointNode.AppendChild(tpaccessNode);
                var tpaccessNodeText = tpgroupxmldoc.CreateTextNode(string.Empty);
                // Readable writes "1" and Writable writes "2". Any other value, such as ReadWrite,
                // writes "3". The reader maps "1" and "2" back and turns anything else into
                // ReadWrite, so the round trip keeps all three values.
                if (tpConnection.AccessRights == AccessTypeOption.Readable)
                {
                    tpaccessNodeText = tpgroupxmldoc.CreateTextNode("1");
                }
                else if (tpConnection.AccessRights == AccessTypeOption.Writable)
                {
                    tpaccessNodeText = tpgroupxmldoc.CreateTextNode("2");
                }
                else
                {
                    tpaccessNodeText = tpgroupxmldoc.CreateTextNode("3");
                }
                tpaccessNode.AppendChild(tpaccessNodeText);
                var tpconfirmvalNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "ConfirmVal", null);
                tpPointNode.AppendChild(tpconfirmvalNode);
                // ConfirmVal and TestValue are read back by these names into TriggerConfirmation
                // and TriggerValue.
                var tpconfirmvalText = tpgroupxmldoc.CreateTextNode(tpConnection.TriggerConfirmation);
                tpconfirmvalNode.AppendChild(tpconfirmvalText);
                var tptestvalueNode = tpgroupxmldoc.CreateNode(XmlNodeType.Element, "TestValue", null);
                tpPointNode.AppendChild(tptestvalueNode);
                var tptestvalueText = tpgroupxmldoc.CreateTextNode(tpConnection.TriggerValue);
                tptestvalueNode.AppendChild(tptestvalueText);
            }
            return tpGrpNode;
        }
        /// <summary>
        /// ReadTriggerProviderNode
        /// </summary>
        public static bool ReadTriggerProviderNode(ICoreObject coreObject, IXPathNavigable xmlTriggerProvNode)
        {
            // Both arguments are required; null throws instead of returning false.
            if (coreObject == null)
            {
                throw new System.ArgumentNullException("coreObject");
            }

            if (xmlTriggerProvNode == null)
            {
                throw new System.ArgumentNullException("xmlTriggerProvNode");
            }
            try
            {
                XmlDocument triggerProvXMLDoc = new XmlDocument();
                // ImportNode makes a deep copy owned by the new document, and the parameter now
                // points at that copy, so the caller's node is never changed.
                xmlTriggerProvNode = triggerProvXMLDoc.ImportNode(xmlTriggerProvNode as XmlNode, true);
                // The copy becomes the document element, so the tag-name searches below cover only
                // this tree. They find elements anywhere inside it, so a node that holds both
                // Provider and TriggerGroup parts works.
                triggerProvXMLDoc.AppendChild(xmlTriggerProvNode as XmlNode);
                // The as-casts give null for missing attribute sets. Missing server data is
                // skipped, but missing trigger settings return false after any server values have
                // already been written.
                IOPCServerData oPCServerData = coreObject.GetAttributeSet(typeof(IOPCServerData), false) as IOPCServerData;
                ITriggerSettingsData triggerSettingsData = coreObject.GetAttributeSet(typeof(ITriggerSettingsData), false) as ITriggerSettingsData;

                if (oPCServerData != null)
                {
                    // GetElementsByTagName matches elements only, so the Provider's ProgID
                    // attribute is ignored and the ProgID child element is read. The first match
                    // in document order wins, and a missing element stores string.Empty.
                    oPCServerData.OPCServer = triggerProvXMLDoc.GetElementsByTagName("ProgID").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("ProgID")[0].InnerText : string.Empty;
                    oPCServerData.NodeName = triggerProvXMLDoc.GetElementsByTagName("Node").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("Node")[0].InnerText : string.Empty;
                    oPCServerData.CLSID = triggerProvXMLDoc.GetElementsByTagName("CLSID").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("CLSID")[0].InnerText : string.Empty;
                }
                if (triggerSettingsData == null)
                {
                    return false;
                }

                // A missing TransactionItem element likewise clears the stored value to
                // string.Empty.
                triggerSettingsData.TransactionSecItem = triggerProvXMLDoc.GetElementsByTagName("TransactionItem").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("TransactionItem")[0].InnerText : string.Empty;
                //Script related
                triggerSettingsData.Expression = triggerProvXMLDoc.GetElementsByTagName("Expression").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("Expression")[0].InnerText : string.Empty;
                // The language is the ScriptLanguage attribute of TriggerExpression, as
                // WriteTriggerGroupNode stores it.
                XmlElement triggerExpression = triggerProvXMLDoc.GetElementsByTagName("TriggerExpression").Count > 0 ? triggerProvXMLDoc.GetElementsByTagName("TriggerExpression")[0] as XmlElement : null;
                if (triggerExpression != null && triggerExpression.HasAttribute("ScriptLanguage"))
                {
                    // Only the exact, case-sensitive text "VBScript" gives VBScript. Any other
                    // value, including "JScript" or an empty string, gives JScript.
                    triggerSettingsData.ScriptingStyle = triggerExpression.GetAttribute("ScriptLanguage") == "VBScript" ? ScriptingLanguage.VBScript : ScriptingLanguage.JScript;
                }
                else 
                {
                    // A missing TriggerExpression element, or a missing ScriptLanguage attribute,
                    // defaults to VBScript.
                    triggerSettingsData.ScriptingStyle = ScriptingLanguage.VBScript;
                }
                // The new list replaces the stored one entirely. With no TPConnection elements,
                // the existing entries are cleared.
                TPConnectionList tpConnectionList = new TPConnectionList();
                foreach (XmlNode tpConnection in triggerProvXMLDoc.GetElementsByTagName("TPConnection"))
                {
                    ITPConnectionData triggerpoint = new ITPConnectionData();
                    // A relative XPath name finds only direct children. Each missing child leaves
                    // that field at the value the new ITPConnectionData already holds.
                    if (tpConnection.SelectSingleNode("ItemID") != null)
                    {
                        triggerpoint.TriggerItem = tpConnection.SelectSingleNode("ItemID").InnerText;
                    }
                    if (tpConnection.SelectSingleNode("Name") != null)
                    {
                        triggerpoint.AliasName = tpConnection.SelectSingleNode("Name").InnerText;
                    }
                    if (tpConnection.SelectSingleNode("DataType") != null)
                    {
                        triggerpoint.DataType = tpConnection.SelectSingleNode("DataType").InnerText;
                    }
                    if (tpConnection.SelectSingleNode("TestValue") != null)
                    {
                        triggerpoint.TriggerValue = tpConnection.SelectSingleNode("TestValue").InnerText;
                    }
                    if (tpConnection.SelectSingleNode("ConfirmVal") != null)
                    {
                        triggerpoint.TriggerConfirmation = tpConnection.SelectSingleNode("ConfirmVal").InnerText;
                    }
                    // A missing Access element reads as empty text and falls through to ReadWrite.
                    string rights = string.Empty;
                    if (tpConnection.SelectSingleNode("Access") != null)
                    {
                        rights = tpConnection.SelectSingleNode("Access").InnerText;
                    }
                    if (rights == "1")
                    {
                        triggerpoint.AccessRights = AccessTypeOption.Readable;
                    }
                    else if (rights == "2")
                    {
                        triggerpoint.AccessRights = AccessTypeOption.Writable;
                    }
                    else
                    {
                        triggerpoint.AccessRights = AccessTypeOption.ReadWrite;
                    }

                    tpConnectionList.Add(triggerpoint);
                }

                // Only these three exception types turn into false; any other exception
                // propagates. In either case, values assigned before the failure stay written.
                triggerSettingsData.TPConnectionList = tpConnectionList;
            }
            catch (XPathException)
            {
                return false;
            }
            catch (System.InvalidOperationException)
            {
                return false;
            }
            catch (System.ArgumentException)
            {
                return false;
            }
            // Reached only when trigger settings exist and every step completed.
            return true;
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// Cancelling closes the dialog without touching the property container.
        /// </summary>
        private void RejectButton_Click(object sender, EventArgs e)
        {
            m_TriggerProvDialog.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_TriggerProvDialog.Close();
        }

        /// <summary>
        /// Writes go through the property container rather than directly to the attribute sets. The
        /// server values come first, then the script, then the connection list.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            //write to propertygrid
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"].PropertyValue = m_TriggerProvControl.ServerName;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"].PropertyValue = m_TriggerProvControl.NodeName;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"].PropertyValue = m_TriggerProvControl.ClsId;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TransactionSecItem"].PropertyValue = m_TriggerProvControl.TransSecItem;
            //Script related
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.ScriptingStyle"].PropertyValue = m_TriggerProvControl.ScriptLanguage;
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.Expression"].PropertyValue = m_TriggerProvControl.TriggerExpression;
            
            TPConnectionList tPConnectionList = new TPConnectionList();
            // The column order is fixed and matches the order SetValues adds rows: item, alias,
            // data type text, test value, confirmation, access name. The direct string casts throw
            // InvalidCastException for a DBNull cell.
            foreach (DataRow row in m_TriggerProvControl.TriggerItemsTable.Rows)
            {
                ITPConnectionData triggerpoint = new ITPConnectionData();

                triggerpoint.TriggerItem = (string)row.ItemArray[0];
                triggerpoint.AliasName = (string)row.ItemArray[1];
                // The data type's display text goes through DataTypeInteger and is stored as its
                // en-US string form. SetValues reverses this with Enum.Parse into
                // CanonicalDataType and DataTypeString.
                triggerpoint.DataType = Convert.ToString(ServerConnectionManager.SingletonInstance.DataTypeInteger(row.ItemArray[2].ToString()),CultureInfo.CreateSpecificCulture("en-US"));
                triggerpoint.TriggerValue = (string)row.ItemArray[3];
                triggerpoint.TriggerConfirmation = (string)row.ItemArray[4];
                // The access cell holds the enum name that SetValues wrote with
                // AccessRights.ToString(), so Enum.Parse restores it. Unknown text throws
                // ArgumentException.
                triggerpoint.AccessRights = (AccessTypeOption)Enum.Parse(typeof(AccessTypeOption), row.ItemArray[5] as string);
                tPConnectionList.Add(triggerpoint);
            }
            // A new list replaces the previous one, so rows deleted in the dialog are removed from
            // the stored data.
            m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TPConnectionList"].PropertyValue = tPConnectionList;

            // DialogResult is set before Close so that ShowDialog in TriggerProviderInit returns
            // OK.
            m_TriggerProvDialog.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_TriggerProvDialog.Close();
        }

        #endregion
        /// <summary>
        /// Copies the container values into the control. The as-casts leave a field null when its
        /// property does not hold a string. This must run after the control exists and before
        /// ShowDialog.
        /// </summary>
        private void SetValues()
        {
            m_TriggerProvControl.ServerName = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.OPCServer"].PropertyValue as string;
            m_TriggerProvControl.NodeName = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.NodeName"].PropertyValue as string;
            m_TriggerProvControl.ClsId = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCServerData.CLSID"].PropertyValue as string;
            m_TriggerProvControl.TransSecItem = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TransactionSecItem"].PropertyValue as string;
            // The property holds the enum itself or its name; both are parsed from their text. An
            // empty value leaves the control at its own default.
            if (!string.IsNullOrEmpty(Convert.ToString(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.ScriptingStyle"].PropertyValue, CultureInfo.InvariantCulture)))
            {
                m_TriggerProvControl.ScriptLanguage = (ScriptingLanguage)Enum.Parse(typeof(ScriptingLanguage), Convert.ToString(m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.ScriptingStyle"].PropertyValue, CultureInfo.InvariantCulture));
            }
            m_TriggerProvControl.TriggerExpression = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.Expression"].PropertyValue as string;
            TPConnectionList tPConnectList = m_PropertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ITriggerSettingsData.TPConnectionList"].PropertyValue as TPConnectionList;
            if (tPConnectList != null)
            {
                // Rows are appended in list order, each with its columns in the order
                // OkButton_Click reads them back.
                for (int i = 0; i < tPConnectList.Count; i++)
                {
                    ITPConnectionData tpConnection = tPConnectList.ElementAt(i);
                    string datatype = string.Empty;
                    // Empty DataType text leaves the display column empty. Non-empty text must
                    // parse as a CanonicalDataType name or number, or Enum.Parse throws
                    // ArgumentException, which is not caught here.
                    if (!string.IsNullOrEmpty(tpConnection.DataType))
                    {
                        datatype = Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities.ServerConnectionManager.SingletonInstance.DataTypeString((CanonicalDataType)Enum.Parse(typeof(CanonicalDataType), tpConnection.DataType));    
                    }
                    m_TriggerProvControl.TriggerItemsTable.Rows.Add(tpConnection.TriggerItem, tpConnection.AliasName, datatype, tpConnection.TriggerValue, tpConnection.TriggerConfirmation, tpConnection.AccessRights.ToString());
                }
            }
        }

        /// <summary>
        /// Each call builds a new dialog and control and then blocks in ShowDialog until the dialog
        /// closes. An OK press has written its values through OkButton_Click before this method
        /// returns.
        /// </summary>
        public void TriggerProviderInit(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
            IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;
            m_PropertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            m_TriggerProvDialog = new DialogWindow();
            m_TriggerProvDialog.Text = Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.TP_TriggerproviderResx;
            m_TriggerProvControl = new TriggerProviderControl(m_CoreObject, m_WorkingContext);
            m_TriggerProvDialog.Controls.Add(this.m_TriggerProvControl);
            // The control reports whether OK may be enabled through this callback, which is wired
            // before SetValues fills the control.
            m_TriggerProvControl.m_OkButtonStateChangeInvoke = new TriggerProviderControl.OkbuttonStateChangeCallback(this.OkButtonState);
            m_TriggerProvDialog.ShowAcknowledgeArea = true;
            m_TriggerProvDialog.StartPosition = FormStartPosition.CenterParent;
            m_TriggerProvDialog.Size = new System.Drawing.Size(m_TriggerProvControl.Size.Width, m_TriggerProvControl.Size.Height + 70);
            // OK starts disabled, and only OkButtonState enables it.
            m_TriggerProvDialog.OkButton.Enabled = false;
            m_TriggerProvDialog.OkButton.Click += new System.EventHandler(OkButton_Click);
            m_TriggerProvDialog.RejectButton.Click += new System.EventHandler(RejectButton_Click);
            m_TriggerProvDialog.AutoSize = true;
            m_TriggerProvDialog.SizeGripStyle = SizeGripStyle.Hide;
            // The dialog is filled before ShowDialog so that it opens with the stored values.
            SetValues();
            m_TriggerProvDialog.ShowDialog();
        }
        private void OkButtonState(bool enable)
        {
            // Calls made before a dialog exists are ignored.
            if (m_TriggerProvDialog != null)
            {
                if (enable == true)
                {
                    m_TriggerProvDialog.OkButton.Enabled = true;
                }
                else
                {
                    m_TriggerProvDialog.OkButton.Enabled = false;
                }
            }
        }
    }
}
