/*
 * Provides shared helpers for the WinCC IDB editors: walking the core-object model, mapping
 * connection kinds to column labels and view names, converting and checking update rates,
 * encrypting strings, reading CSV headers and running frame commands. Navigation between settings,
 * connection lists, connections and consumer or provider configurations works by climbing
 * GetParent and then following a named forward or backward link. Update rates are stored in
 * milliseconds, and GetUpdatedRate, SetUpdatedRate and ValidateInput convert them to and from the
 * unit chosen from UpdateRateUnits. Instances come only from the lazily created SingletonInstance,
 * and some methods call back through that singleton. Static state is shared across callers: the
 * singleton, the unit-name array, and the last core object handed to GetViewName.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.XPath;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// This class stores all the static methods commonly used by other 
    /// classes.
    /// </summary>
    public sealed class CommonHelper
    {
        #region Private-Variables

        /// <summary>
        /// Last core object passed to GetViewName; it is assigned nowhere else in this class and is
        /// overwritten on every call.
        /// </summary>
        private static ICoreObject m_CoreObject;
        /// <summary>
        /// Backing field for SingletonInstance. The constructor is private, so every instance of
        /// this class is this one object.
        /// </summary>
        private static CommonHelper s_SingletonInstance;
        /// <summary>
        /// Maximum path length that ValidateFilePathName keeps. Longer strings are cut to their
        /// first 260 characters.
        /// </summary>
        private const int m_FilePathCharLimit = 260;
        /// <summary>
        /// Upper bounds for seconds, minutes and hours, each equal to one day: 86400 s = 1440 min =
        /// 24 h. SetUpdatedRate clamps to them and ValidateInput reports against them.
        /// </summary>
        private const long m_SecUpperLimit = 86400;
        private const long m_MinUpperLimit = 1440;
        private const long m_HrsUpperLimit = 24;
        /// <summary>
        /// One day in milliseconds (24 * 60 * 60 * 1000). This is the highest update rate
        /// SetUpdatedRate will store.
        /// </summary>
        private const long m_MilliSecUpperLimit = 86400000;
        /// <summary>
        /// Lowest update rate in milliseconds. SetUpdatedRate raises smaller results to it, and
        /// GetUpdatedRate and ValidateInput apply it when the unit is milliseconds.
        /// </summary>
        private const long m_MilliSecLowerLimit = 10;
        /// <summary>
        /// Lowest value accepted for hours, minutes or seconds. It is also the fallback used when a
        /// converted value drops below one.
        /// </summary>
        private const long m_LowerLimit = 1;

        #endregion

        #region Public Methods

        /// <summary>
        /// Singleton property
        /// </summary>
        public static CommonHelper SingletonInstance
        {
            get
            {
                // Created on first access and reused afterwards, so every caller sees the same
                // instance.
                if (s_SingletonInstance == null)
                {
                    s_SingletonInstance = new CommonHelper();
                }
                return s_SingletonInstance;
            }
        }

        /// <summary>
        /// Units for the update rate 
        /// </summary>
        public string[] UpdateRateUnits
        {
            get
            {
                // The slots are refilled from the resources on every read, in the order hours,
                // minutes, seconds, milliseconds. The rate methods compare the selected unit
                // against these same resource strings, so a unit must match one of them exactly.
                s_Items[0] = WinCCIDB.Common.Resources.COM_HoursResX;
                s_Items[1] = WinCCIDB.Common.Resources.COM_MinuteResX;
                s_Items[2] = WinCCIDB.Common.Resources.COM_SecondLabelResX;
                s_Items[3] = WinCCIDB.Common.Resources.COM_MilliSecmsResX;

                // Returns a copy, so a caller that changes the returned array does not change the
                // shared static buffer.
                return s_Items.Clone() as string[];
            }
        }

        #endregion
        /// <summary>
        /// Constructor
        /// </summary>

        private CommonHelper()
        {
             
        }

        /// <summary>
        /// This method is used for refresh global toolbar
        /// </summary>
        /// <param name="workingContext">project context</param>
        public static void RefreshGlobalToolBar(IWorkingContext workingContext)
        {
            // A null context is silently ignored instead of throwing.
            if (workingContext != null)
            {
                ViewManager.ApplicationBlock block;
                // Wraps the working context so the toolbar refresh runs against that project.
                block = new ViewManager.ApplicationBlock(workingContext);
                block.UpdateToolbar();
            }
        }

        /// <summary>
        /// Returns the Active view CoreObject (used by editor )
        /// </summary>

        public ICoreObject ActiveSettingsEditorCoreObject(IWorkingContext workingContext)
        {

            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");

            }

            try
            {
                // Loads the frame's active-editor service by its name through the DLC manager. A
                // null result, or a result that is not an IActiveView, leads to the null return at
                // the end.
                IActiveView objViewManager = workingContext.DlcManager.Load("Siemens.Automation.FrameApplication.ActiveEditorService") as IActiveView;
                if (objViewManager != null)
                {
                    IView objView = objViewManager.ActiveView;
                    // Each link of the chain is checked, because no active view, no frame or no
                    // hosted view are all valid states and should yield null.
                    if (objView != null && objView.ViewFrame != null && objView.ViewFrame.View != null)
                    {
                        // The hosted view must implement IServiceProvider. If it does not, the
                        // cast fails and the catch below wraps the error.
                        return ((IServiceProvider)objView.ViewFrame.View).GetService(typeof(ICoreObject)) as ICoreObject;
                    }
                }
            }
            catch (Exception exc)
            {
                // Catch the exception and throw a wrapping IDBCS exception
                throw new IdbcsException("Connection Mapping", exc);
            }

            // Reached when the service or the active view is missing.
            return null;
        }

        /// <summary>
        /// This method returns ICollection of child object based on Settings core 
        /// Core object.
        /// </summary>
        /// <param name="settingsCoreObject">Inputs</param>
        /// <returns></returns>
        public ICoreObjectCollection ConnectionsFromSettings(ICoreObject settingsCoreObject)
        {
            if (settingsCoreObject != null)
            {
                // Climbs one level first. The connection-list link is looked up on the parent, not
                // on the settings object itself.
                settingsCoreObject = settingsCoreObject.GetParent();
                if (settingsCoreObject != null)
                {
                    // Reuses the parameter variable: after this line it holds the connection-list
                    // object, or null if no link exists.
                    settingsCoreObject =
                        settingsCoreObject.GetLinkedObject(
                            "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList",
                            GetLinkedObjectsFlags.LookInForwardLinks |
                            GetLinkedObjectsFlags.LookInBackwardLinks);
                }

                if (settingsCoreObject != null)
                {
                    // Returns every Connection object linked to the connection list in either
                    // direction. The collection can be empty.
                    return settingsCoreObject.GetLinkedObjects(
                        "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionListData.Connection",
                        GetLinkedObjectsFlags.LookInBackwardLinks | GetLinkedObjectsFlags.LookInForwardLinks);
                }
            }

            // Null when the input, its parent or the connection-list link is missing.
            return null;
        }

        /// <summary>
        /// This method returns the parent settings core object. 
        /// </summary>
        /// <param name="connectionObj"></param>
        /// <returns></returns>
        public ICoreObject SettingsFromConnection(ICoreObject connectionObj)
        {
            if (connectionObj != null)
            {

                ICoreObject connectionListCoreObj = null;

                // The first parent of a connection is its connection list; the parent of that list
                // is read next.
                connectionListCoreObj = connectionObj.GetParent();

                if (connectionListCoreObj != null)
                {
                    ICoreObject settingsCoreObj = connectionListCoreObj.GetParent();

                    ICoreObject srcCoreObj = null;

                    if (settingsCoreObj != null)
                    {

                        // From the object two levels above the connection, follows the Settings
                        // link in either direction.
                        srcCoreObj = settingsCoreObj.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Settings",
                                                                             GetLinkedObjectsFlags.
                                                                                 LookInBackwardLinks |
                                                                             GetLinkedObjectsFlags.
                                                                                 LookInForwardLinks);

                    }

                    // Returns null here as well when the second parent or the link is missing.
                    return srcCoreObj;
                }
            }

            return null;
        }

        /// <summary>
        /// This method retrieved the propertycontainer based on coreobj
        /// </summary>
        /// <param name="coreObject"></param>
        /// <returns></returns>
        public IPropertyContainer RetrievePropertyContainer(ICoreObject coreObject)
        {
            //Retrieve the PropertyContainer from it
            if (coreObject == null)
            {
                // A null input gives a null container instead of an exception.
                return null;
            }

            // The object must implement IServiceProvider, or the cast throws InvalidCastException.
            // A provider that lacks the service gives null.
            return ((IServiceProvider)coreObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
        }

        /// <summary>
        /// This method returns consumer configuration corresponding 
        /// to consumer connection. 
        /// </summary>
        /// <param name="consumerConnection"></param>
        /// <returns></returns>
        public ICoreObject ConsumerConfigFromConsumerConnection(ICoreObject consumerConnection)
        {
            ICoreObject consumerConfig = null;

            if (consumerConnection != null)
            {
                ICoreObject connectionListCoreObj = null;

                // Same two-level climb as SettingsFromConnection (connection, then list, then the
                // object above it), but this one follows the Consumer link.
                connectionListCoreObj = consumerConnection.GetParent();

                ICoreObject settingsCoreObject = null;

                if (connectionListCoreObj != null)
                {
                    settingsCoreObject = connectionListCoreObj.GetParent();

                    if (settingsCoreObject != null)
                    {
                        consumerConfig =
                            settingsCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer",
                                                                       GetLinkedObjectsFlags.
                                                                           LookInBackwardLinks |
                                                                       GetLinkedObjectsFlags.
                                                                           LookInForwardLinks);
                    }
                }
            }
            return consumerConfig;
        }

        /// <summary>
        /// This method is used for get provider core object from provider connection
        /// </summary>
        /// <param name="providerConnection"></param>
        /// <returns></returns>
        public ICoreObject ProviderConfigFromProviderConnection(ICoreObject providerConnection)
        {
            if (providerConnection != null)
            {
                // Climbs only one level here; ProviderConfigFromSettings climbs the second level,
                // so the Provider link is read two levels above the connection.
                ICoreObject settingsCoreObj = providerConnection.GetParent();
                return ProviderConfigFromSettings(settingsCoreObj);
            }
            return null;
        }

        /// <summary>
        /// return providerconfig core object from settings object
        /// </summary>
        /// <param name="settingsObj"></param>
        /// <returns></returns>
        public ICoreObject ProviderConfigFromSettings(ICoreObject settingsObj)
        {
            ICoreObject connectionListObj = null;
            ICoreObject sourceCoreObj = null;

            if (settingsObj != null)
            {
                // The Provider link is looked up on the parent of the given object, not on the
                // object itself.
                connectionListObj = settingsObj.GetParent();
            }

            if (connectionListObj != null)
            {
                sourceCoreObj = connectionListObj.GetLinkedObject(
                    "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Provider",
                    GetLinkedObjectsFlags.LookInBackwardLinks |
                    GetLinkedObjectsFlags.LookInForwardLinks);
            }

            return sourceCoreObj;
        }

        /// <summary>
        /// Method to validate the integer input 
        /// </summary>
        /// <param name="inputValue">input value</param>
        /// <returns> true or false</returns>
        public bool IsInteger(object inputValue)
        {
            // Converts the value to text with the en-US culture before parsing. For example, 42
            // gives "42" and true, 3.5 gives "3.5" and false, and null gives an empty string and
            // false.
            var sampleTime = Convert.ToString(inputValue, CultureInfo.CreateSpecificCulture("en-US"));

            int tempVar;
            // Values outside the Int32 range also give false instead of throwing.
            return Int32.TryParse(sampleTime, out tempVar);
        }

        /// <summary>
        /// This method is used for retrieve connection list from consumer configuration
        /// </summary>
        /// <param name="consumerConfigObj"></param>
        /// <returns></returns>
        public ICoreObject ConnectionListFromConsumerConfig(ICoreObject consumerConfigObj)
        {

            ICoreObject settingsObjCoreObject = null;
            ICoreObject connectionListCoreObject = null;

            if (consumerConfigObj != null)
            {
                // Climbs one level and then follows the ConnectionList link. This is the reverse
                // of the path used by ConnectionsFromSettings.
                settingsObjCoreObject = consumerConfigObj.GetParent();
            }

            if (settingsObjCoreObject != null)
            {
                connectionListCoreObject =
                    settingsObjCoreObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.ConnectionList",
                                                          GetLinkedObjectsFlags.LookInBackwardLinks |
                                                          GetLinkedObjectsFlags.LookInForwardLinks);
            }

            return connectionListCoreObject;
        }

        /// <summary>
        /// This method is used for get connected tags for csv or excel consumer; For Other consumer tags will be return as empty
        /// </summary>
        /// <param name="coreObject"></param>
        /// <returns></returns>

        public string[] GelColumnNames(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // Stays empty unless the consumer is a CSV consumer whose folder and file name are
            // both set, so other consumers get an empty array.
            var colNames = new List<string>();

            // The input is expected to be a connection whose parent carries the Consumer link.
            ICoreObject connectionListObject = coreObject.GetParent();

            ICoreObject consumerConfig = null;

            if (connectionListObject != null)
            {
                consumerConfig =
                    connectionListObject.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.LinkData.Consumer",
                                                             GetLinkedObjectsFlags.LookInBackwardLinks |
                                                             GetLinkedObjectsFlags.LookInForwardLinks);
            }

            try
            {
                // Both CSV attribute sets must be present. The false argument is used only for
                // this presence test; the reads below call the one-argument overload.
                if ((consumerConfig != null) &&
                     (consumerConfig.GetAttributeSet(typeof(ICSVConsumerData), false) != null) &&
                     (consumerConfig.GetAttributeSet(typeof(ICSVConsumerConnectionData), false) != null))
                {
                    // The folder comes from the consumer data and the file name from the
                    // connection data, and Path.Combine joins them.
                    string filePathName = (consumerConfig.GetAttributeSet(typeof(ICSVConsumerData)) as ICSVConsumerData).CSVPath;
                    string fileName = (consumerConfig.GetAttributeSet(typeof(ICSVConsumerConnectionData)) as ICSVConsumerConnectionData).CsvFileName;

                    if (!string.IsNullOrEmpty(filePathName) &&
                        ((!string.IsNullOrEmpty(fileName))))
                    {

                        // Opens the file only to read its header line. The reader is closed after
                        // the header is processed.
                        var streamReader = new StreamReader(Path.Combine(filePathName, fileName));
                        
                        // Only the first line is read, and it is treated as the header row.
                        var headerLine = streamReader.ReadLine();
                        
                        if (!string.IsNullOrEmpty(headerLine))
                        {
                            #region Column names split at the culture's list separator

                            var objFileSeparator = new FileSeparator();
                            var separatorItem = objFileSeparator.FindSeparator();

                            // Splits the header at the separator from FileSeparator and trims
                            // spaces around each name.
                            string[] colNamesArray = headerLine.Split(separatorItem).Select(
                                (string sValue) =>
                                 {
                                     return sValue.Trim();
                                 }).ToArray();
                            
                            #endregion
                            foreach (string name in colNamesArray)
                            {
                                // Empty names, such as those left by consecutive separators or a
                                // trailing one, are skipped.
                                if (!string.IsNullOrEmpty(name))
                                {
                                    string strTrimValue = name;
                                    // Drops everything up to and including the first colon.
                                    // "1:Temp" becomes "Temp", "a:b:c" becomes "b:c", and "Temp"
                                    // has no colon, so IndexOf gives -1, Remove(0, 0) is called
                                    // and the name is kept whole.
                                    int nIndex = name.IndexOf(":", 0);
                                    strTrimValue = strTrimValue.Remove(0, (nIndex + 1));
                                    colNames.Add(strTrimValue);
                                }
                            }
                        }
                        // Closes the reader on the normal path.
                        streamReader.Close();
                    }
                }
            }
            catch (ArgumentException)
            {
                // On a missing file, an unreadable file or a bad path, the exception is swallowed
                // and the names collected so far are returned, usually none.
                connectionListObject = null;
            }
            catch (OutOfMemoryException)
            {
                connectionListObject = null;
            }
            catch (IOException)
            {
                connectionListObject = null;
            }
            catch (UnauthorizedAccessException)
            {
                connectionListObject = null;
            }
            return colNames.ToArray();
        }

        /// <summary>
        /// Method to get the object type 
        /// </summary>
        /// <param name="coreObject">object core object</param>
        /// <param name="objectName">object type name</param>
        /// <returns>type of object</returns>
        public string GetObjectType(ICoreObject coreObject, string objectName)
        {
            // Both arguments are required even though only some cases below read the core object.
            if (string.IsNullOrEmpty(objectName))
            {
                throw new ArgumentNullException("InputString");
            }

            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }
            // Stays empty for any type name not listed in the switch.
            var objectType = string.Empty;
            switch (objectName)
            {
                case "DatabaseConsumerConnectionData":
                case "DyDatabaseConsumerConnectionData":
                case "WinccUAConsumerConnectionData":
                case "CSVConsumerConnectionData":
                case "ExcelConsumerConnectionData":
                case "DatabaseProviderConnectionData":
                case "WinCCOLEDBProviderConnectionData":
                    // Table-style connections map to database or file columns, so the label is
                    // fixed.
                    objectType = "Column Name";
                    break;

                case "DyDatabaseProviderConnectionData":
                case "WinCCUAProviderConnectionData":
                    // For these two kinds the label depends on the connection's IsOPCConnection
                    // flag, so it is read from the object.
                    objectType = this.GetFieldType(coreObject);
                    break;

                case "DatabaseConsumerCommandSetConnectionData":
                    // For database command-set connections the label depends on the consumer's
                    // command-set option and can be null.
                    objectType = this.GetCommandSetOptionValue(coreObject);
                    
                    break;

                case "SendReceiveProviderConnectionData":
                case "SendReceiveConsumerConnectionData":
                    // Send/receive connections map by byte position.
                    objectType = "First Byte";
                    break;

                case "OPCDAConsumerConnectionData":
                case "OPCXMLConsumerConnectionData":
                case "OPCDAProviderConnectionData":
                case "OPCXMLProviderConnectionData":
                case "IDBOPCServerConsumerConnectionData":
                case "PHConsumerConnectionData":
                case "PHProviderConnectionData":
                case "OPCUAConsumerConnectionData":
                case "OPCUAProviderConnectionData":
                    // OPC, PH and the IDB OPC server connections map to tags.
                    objectType = "Tag";
                    break;

            }
            return objectType;
        }

        /// <summary>
        /// Method returns command set option value
        /// </summary>
        /// <param name="coreObject">core object of consumer connection</param>
        /// <returns></returns>
        public string GetCommandSetOptionValue(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // Uses the static singleton field directly. It is already set here, because an
            // instance can only be obtained through SingletonInstance.
            var consumerConfigCoreObject = s_SingletonInstance.ConsumerConfigFromConsumerConnection(coreObject);
            var propertyContainer = s_SingletonInstance.RetrievePropertyContainer(consumerConfigCoreObject);
            // Null when the consumer configuration or its CommandSetEnum property cannot be found,
            // for example when the connection does not sit below a database consumer.
            if ((propertyContainer != null) && (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseConsumerData.CommandSetEnum"] != null))
            {
                // Only the InsertStatement option maps to column names; every other command-set
                // option maps to parameters.
                if ((CommandSetOptions)propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseConsumerData.CommandSetEnum"].PropertyValue ==
                    CommandSetOptions.InsertStatement)
                {
                    return "Column Name";
                }
                return "Parameter";
            }
            return null;
        }

        /// <summary>
        /// This method is used for get field type for DyDatabase Provider and WinCCUA Provider
        /// </summary>
        /// <param name="coreObject"></param>
        /// <returns>Tag/ColumnName</returns>
        public string GetFieldType(ICoreObject coreObject)
        {
            IPropertyContainer propertyContainer = SingletonInstance.RetrievePropertyContainer(coreObject);
            // Requires the IsOPCConnection property to exist and hold a value; otherwise the
            // method returns null.
            if ((propertyContainer != null) && (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCConnection.IsOPCConnection"] != null) && (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCConnection.IsOPCConnection"].PropertyValue != null))
            {
                // True gives "Tag" and false gives "Column Name". A value that cannot convert to a
                // Boolean throws FormatException to the caller.
                if (Convert.ToBoolean(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IOPCConnection.IsOPCConnection"].PropertyValue,
                                            CommonConstants.FormatProviderCultureInfo))
                {
                    return "Tag";
                }
                return "Column Name";
            }
            return null;
        }

        /// <summary>
        /// This method is used for drag and drop the grid selection
        /// </summary>
        /// <param name="gridCreator"></param>
        /// <param name="selectedRowAdap"></param>
        /// <param name="columnGrid"></param>
        public void OnDropGridSelection(CommonGrid gridCreator, IPropertyAdapter selectedRowAdap, Grid columnGrid)
        {
            // framework team suggest that while restoring a project in which grid drag and drop was performed it may get crashed.

            // this may happen becz of datadrop code ,to fix this part where data drop code is written there we have applied if condition like below mentioned code.
            // but still they are keeping try catch block becz different exceptions are there for invalid type conversion
            if (gridCreator == null)
            {
                throw new ArgumentNullException("gridCreator");
            }
            if (selectedRowAdap == null)
            {
                throw new ArgumentNullException("selectedRowAdap");
            }
            if (columnGrid == null)
            {
                throw new ArgumentNullException("columnGrid");
            }
            try
            {
                // Nothing happens when the grid has no browsable rows.
                if (gridCreator.GridBrowsables != null)
                {
                    IBrowsable selectedBrowsableItem = null;
                    IPropertyContainer propertyContainer = null;

                    // The adapter holds the index of the dragged row as a value. An empty value
                    // means no pending drop.
                    if (!string.IsNullOrEmpty(Convert.ToString(selectedRowAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo)))
                    {
                        // Converts through Int16. A value above 32767 raises OverflowException and
                        // text raises FormatException; both reset the adapter to -1 below.
                        int selectedIndex = Convert.ToInt16(selectedRowAdap.PropertyValue,
                                                            CommonConstants.FormatProviderCultureInfo);
                        // -1 is the marker for no pending selection. An index at or above Count
                        // raises ArgumentOutOfRangeException, which is not caught here.
                        if ((selectedIndex != -1) && (gridCreator.GridBrowsables.Count > 0))
                        {
                            // Only rows that expose an IPropertyContainer through IServiceProvider
                            // can be dropped.
                            selectedBrowsableItem = gridCreator.GridBrowsables[selectedIndex];
                            if (selectedBrowsableItem != null && (selectedBrowsableItem is IServiceProvider))
                            {
                                propertyContainer =
                                    (selectedBrowsableItem as IServiceProvider).GetService(typeof(IPropertyContainer))
                                    as IPropertyContainer;
                                if ((propertyContainer != null) &&
                                     (propertyContainer.Properties != null) &&
                                     (columnGrid.Bodies != null) &&
                                     (columnGrid.Bodies.Count > 0) &&
                                     (columnGrid.Bodies[0].SelectionManager != null))
                                {
                                    // Selects, in the first body of the target grid, every
                                    // property name of the dragged row together with the row
                                    // object itself.
                                    columnGrid.Bodies[0].SelectionManager.CreateSelection(
                                        (((IEnumerable<string>)propertyContainer.Properties).ToArray()), new object[] { selectedBrowsableItem });

                                    // Resets the pending index once the selection is created, so
                                    // the same row is not selected again from a stale value.
                                    selectedRowAdap.PropertyValue = -1;
                                }
                            }
                        }
                    }
                }
            }
            catch (OverflowException)
            {
                // Each conversion failure also resets the marker to -1, so a bad value is
                // discarded instead of being kept.
                selectedRowAdap.PropertyValue = -1;
            }
            catch (FormatException)
            {
                selectedRowAdap.PropertyValue = -1;
            }
            catch (InvalidCastException)
            {
                selectedRowAdap.PropertyValue = -1;
            }
        }

        /// <summary>
        /// Method to determine the type of field 
        /// </summary>
        /// <param name="propertyContainer">property container</param>
        /// <param name="fieldValue">field type</param>
        /// <returns>data type</returns>
        public string GetDatatype(IPropertyContainer propertyContainer, string fieldValue)
        {
            if (propertyContainer == null)
            {
                throw new ArgumentNullException("propertyContainer");
            }

            if (string.IsNullOrEmpty(fieldValue))
            {
                throw new ArgumentNullException("fieldValue");
            }

            // Tag-based mappings keep the type under "Datatype", and every other mapping uses
            // "Data Type". The key is chosen by the label that GetObjectType returns.
            if (fieldValue == "Tag")
            {
                if ((propertyContainer["Datatype"] != null) &&
                    (propertyContainer["Datatype"].PropertyValue != null))
                {
                    // Returns the property's text form. Null when the property is missing or has
                    // no value.
                    return propertyContainer["Datatype"].PropertyValue.ToString();
                }
            }
            else if ((propertyContainer["Data Type"] != null)
                && (propertyContainer["Data Type"].PropertyValue != null))
            {
                // Used for "Column Name", "Parameter", "First Byte" and any other non-tag label.
                return propertyContainer["Data Type"].PropertyValue.ToString();
            }

            // Null when the selected property is missing or empty.
            return null;
        }

        /// <summary>
        /// This method is used for check FreeText Editor ConConn.
        /// </summary>
        /// <param name="coreObject"></param>
        /// <returns></returns>
        public bool IsFreeTextEditorConConn(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            // The parent of the given object is expected to carry the link to the settings-side
            // connection data.
            var consumerConfig = coreObject.GetParent();

            if (consumerConfig != null)
            {
                // Follows the link in both directions and tests the type name of the object found.
                ICoreObject settingsCoreObject = consumerConfig.GetLinkedObject("Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.SettingsData.SettingsToConsumerConnectionData",
                                                                                GetLinkedObjectsFlags.
                                                                                    LookInBackwardLinks |
                                                                                GetLinkedObjectsFlags.
                                                                                    LookInForwardLinks);

                if (settingsCoreObject != null)
                {
                    // Compares only the short type name, without its namespace.
                    string objectTypeName = settingsCoreObject.GetObjectType().Name;
                    if ((!string.IsNullOrEmpty(objectTypeName)) &&
                        (objectTypeName == "FreeTextEditorConsumerConnectionData"))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// This method is used for executing command based on commandid
        /// </summary>
        /// <param name="workingContext"></param>
        /// <param name="commandId"></param>
        /// <returns></returns>
        public bool ExecuteCommand(IWorkingContext workingContext, string commandId, NameObjectCollection commandArgs)
        {
            // Calling any dlcManager Load createobject and execute the frame command
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            if (string.IsNullOrEmpty(commandId))
            {
                throw new ArgumentNullException("commandId");
            }

            // Loads the framework's command processor by name. If it cannot be loaded as
            // ICommandProcessor, the method returns false without running anything.
            var dlc =
                workingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;

            if (dlc != null)
            {
                // Creates the command from its identifier; the arguments, if any, are attached
                // before execution.
                var command = dlc.CreateCommand(commandId);

                if (commandArgs != null)
                {
                    // A null argument collection leaves the command's default arguments in place.
                    command.Arguments = commandArgs;
                }

                // The processor's result object is the only success signal; a null result is
                // reported as false.
                var cmdInfo = dlc.Execute(command);

                if (cmdInfo != null)
                {
                    return true;
                }
            }

            // False when the processor is unavailable or when execution returned no result.
            return false;
        }


        /// <summary>
        /// This method is used for encrypting string data
        /// </summary> 
        /// <param name="inputData"></param>
        /// <returns></returns>
        public string EncryptString(string inputData)
        {
            if (inputData == null)
            {
                throw new ArgumentNullException("inputData");
            }

            string encryptedString = string.Empty;

            try
            {
                // Text is taken as UTF-16 bytes, and DecryptString decodes with the same encoding,
                // so the two methods must stay paired.
                byte[] byteToEncrypt = System.Text.Encoding.Unicode.GetBytes(inputData);

                // A 128-bit key derived with MD5 is the MD5 hash of the passphrase's bytes.
                byte[] key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(m_Pass));

                //Initialize the RC2CryptoServiceProvider because it is going to be used in the encryption.
                RC2CryptoServiceProvider rc2 = new RC2CryptoServiceProvider();
                // A new 8-byte array, the RC2 block size. DecryptString builds the identical
                // vector, which is required for a round trip.
                byte[] IV = new byte[8];

                // The same passphrase-derived key and vector are used for every call, so equal
                // input text always encrypts to equal output.
                ICryptoTransform encryptT = rc2.CreateEncryptor(key, IV);
                MemoryStream msEncrypt = new MemoryStream();

                // The crypto stream writes the ciphertext into the memory stream as plaintext is
                // pushed through it.
                CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptT, CryptoStreamMode.Write);
                csEncrypt.Write(byteToEncrypt, 0, byteToEncrypt.Length);
                // Writes the final padded block. Without it the last partial block would be
                // missing. For example, "ab" is 4 UTF-16 bytes, padded to one 8-byte block that
                // Base64 turns into 12 characters.
                csEncrypt.FlushFinalBlock();

                byte[] temp = msEncrypt.ToArray();
                // Base64 makes the ciphertext safe to store as text; DecryptString reverses this
                // first.
                encryptedString = Convert.ToBase64String(temp);

            }
            catch (CryptographicException)
            {
                // Any of these failures yields an empty string instead of an exception, so callers
                // cannot tell a failure from empty ciphertext.
                encryptedString = string.Empty;
            }
            catch (InvalidOperationException)
            {
                encryptedString = string.Empty;
            }
            catch (ArgumentException)
            {
                encryptedString = string.Empty;
            }
            catch (NotSupportedException)
            {
                encryptedString = string.Empty;
            }
            return encryptedString;
        }

        /// <summary>
        /// This method is used for decrypting string data
        /// </summary> 
       /// <param name="inputData"></param>
        /// <returns></returns>
        public string DecryptString(string inputData)
        {
            if (inputData == null)
            {
                throw new ArgumentNullException("inputData");
            }

            string decryptedString = string.Empty;

            try
            {
                // Input that is not valid Base64 throws FormatException, which the last catch
                // turns into an empty string.
                byte[] bytedData = Convert.FromBase64String(inputData);

                // A 128-bit key derived with MD5 is the MD5 hash of the passphrase's bytes.
                byte[] key = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(m_Pass));

                //Initialize the RC2CryptoServiceProvider because it is going to be used in the decryption.
                RC2CryptoServiceProvider rc2 = new RC2CryptoServiceProvider();
                // Must equal the vector used in EncryptString, or the decrypted bytes do not match
                // the original text.
                byte[] IV = new byte[8];

                // The key is derived exactly as in EncryptString, so only strings produced with
                // the same passphrase decrypt back to their text.
                ICryptoTransform encryptT = rc2.CreateDecryptor(key, IV);
                MemoryStream msEncrypt = new MemoryStream();

                CryptoStream csEncrypt = new CryptoStream(msEncrypt, encryptT, CryptoStreamMode.Write);
                csEncrypt.Write(bytedData, 0, bytedData.Length);
                // Flushing checks and removes the padding. A wrong key or damaged data usually
                // fails here with CryptographicException.
                csEncrypt.FlushFinalBlock();

                byte[] temp = msEncrypt.ToArray();
                // Decodes as UTF-16, matching the encoding used in EncryptString.
                decryptedString = Encoding.Unicode.GetString(temp);
            }
            catch (CryptographicException)
            {
                // Every listed failure returns an empty string instead of throwing.
                decryptedString = string.Empty;

            }
            catch (InvalidOperationException)
            {
                decryptedString = string.Empty;
            }
            catch (ArgumentException)
            {
                decryptedString = string.Empty;
            }
            catch (NotSupportedException)
            {
                decryptedString = string.Empty;
            }
            catch (FormatException)
            {
                decryptedString = string.Empty;
            }
            return decryptedString;
        }

        /// <summary>
        /// This method is used to get update rate time.
        /// </summary>
        /// <param name="timeUnitAdapter">This argument is used to describe the time Unit.</param>
        /// <param name="updateRateAdapter">This argument is used to describe the update rate.</param>
        /// <param name="enterTimeValue">This argument is used to describe the enter time value.</param>
        /// <returns>Returns update time.</returns>
        /// ---------------------------------------------------------------
        #region "GetUpdatedRate"

        public string GetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateRateAdapter, IPropertyAdapter enterTimeValue)
        {
            if (timeUnitAdapter == null)
            {
                throw new ArgumentNullException("timeUnitAdapter");
            }

            if (updateRateAdapter == null)
            {
                throw new ArgumentNullException("updateRateAdapter");
            }

            if (enterTimeValue == null)
            {
                throw new ArgumentNullException("enterTimeValue");
            }

            // Both adapters must hold values; otherwise an empty string is returned and nothing is
            // written.
            if ((timeUnitAdapter.PropertyValue != null) && (updateRateAdapter.PropertyValue != null))
            {
                long showTime = 0;
                try
                {
                    // The stored rate is read as milliseconds with the en-US culture.
                    showTime = Convert.ToInt64(updateRateAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));

                    long validateValue = showTime;

                    var timeUnit = Convert.ToString(timeUnitAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));
                    // Units are matched against the same resource strings that UpdateRateUnits
                    // returns. An unknown unit leaves the value in milliseconds, subject only to
                    // the lower bound of 1 below.
                    if (timeUnit == WinCCIDB.Common.Resources.COM_SecondLabelResX)
                    {
                        // Integer division truncates. For example, 2500 ms shown in seconds is 2,
                        // and 500 ms gives 0, which the common check below raises to 1.
                        validateValue = showTime / 1000; // converting updaterate UpdateRate/1000 
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_MinuteResX)
                    {
                        // For example, 90000 ms gives 1 minute and 30000 ms gives 0, which is
                        // raised to 1 and also written back to enterTimeValue.
                        validateValue = showTime / 60000; // convert updaterate in UpdateRate/1000/60
                        if (validateValue < m_LowerLimit)
                        {
                            enterTimeValue.PropertyValue = validateValue = m_LowerLimit;
                        }
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_HoursResX)
                    {
                        // For example, 7200000 ms gives 2 hours and 1800000 ms gives 0, which is
                        // raised to 1.
                        validateValue = showTime / 3600000; // convert updaterate in UpdateRate/1000/60/60
                        if (validateValue < m_LowerLimit)
                        {
                            enterTimeValue.PropertyValue = validateValue = m_LowerLimit;
                        }
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_MilliSecmsResX)
                    {
                        // Milliseconds are shown unchanged, but never below 10. For example, 5
                        // becomes 10, and that value is written back.
                        validateValue = showTime;
                        if (validateValue < m_MilliSecLowerLimit)
                        {
                            enterTimeValue.PropertyValue = validateValue = m_MilliSecLowerLimit;
                        }
                    }

                    // Common floor for every unit. enterTimeValue is written only when a value is
                    // clamped; otherwise the caller uses the returned string.
                    if (validateValue < m_LowerLimit)
                    {
                        enterTimeValue.PropertyValue = validateValue = m_LowerLimit;
                    }

                    // The result is the display value in the selected unit, formatted with the
                    // en-US culture.
                    return validateValue.ToString(CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch (FormatException)
                {
                    // A rate that cannot be converted to Int64 ends here, and the method returns
                    // an empty string.
                    showTime = m_LowerLimit;
                }
                catch (InvalidCastException)
                {
                    showTime = m_LowerLimit;
                }
                catch (OverflowException)
                {
                    showTime = m_LowerLimit;
                }
            }
            return string.Empty;
        }

        #endregion //GetUpdatedRate"

        /// <summary>
        /// Method to set the updated rate 
        /// </summary>
        /// <param name="timeUnitAdapter">time unit (sec/min/hr)</param>
        /// <param name="updateRateAdapter">rate</param>
        /// <param name="enterTimeValue">time Value </param>
        public void SetUpdatedRate(IPropertyAdapter timeUnitAdapter, IPropertyAdapter updateRateAdapter, object enterTimeValue)
        {
        
            if (timeUnitAdapter == null)
            {
                throw new ArgumentNullException("timeUnitAdapter");
            }

            if (updateRateAdapter == null)
            {
                throw new ArgumentNullException("updateRateAdapter");
            }

            if (enterTimeValue == null)
            {
                throw new ArgumentNullException("enterTimeValue");
            }

            // Both adapters must hold values. The stored rate itself is not read; it is only
            // overwritten.
            if ((timeUnitAdapter.PropertyValue != null) && (updateRateAdapter.PropertyValue != null))
            {
                long showTime = 0;
                try
                {
                    // The entered value, in the selected unit, is parsed with the en-US culture.
                    // Failures fall into the catches below and nothing is written.
                    showTime = Convert.ToInt64(enterTimeValue, CultureInfo.CreateSpecificCulture("en-US"));

                    long validateValue = showTime;

                    var timeUnit = Convert.ToString(timeUnitAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));

                    // Each unit clamps the entered value to between 1 and one day before
                    // converting, so the multiplication cannot overflow.
                    if (timeUnit == WinCCIDB.Common.Resources.COM_SecondLabelResX)
                    {
                        // For example, 100000 seconds is cut to 86400, which becomes 86400000 ms.
                        if (showTime > m_SecUpperLimit)
                        {
                            showTime = m_SecUpperLimit;
                        }
                        if (showTime < m_LowerLimit)
                        {
                            showTime = m_LowerLimit;
                        }
                        // For example, 0 seconds is raised to 1 and stored as 1000 ms.
                        validateValue = showTime * 1000; //converting to updaterate
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_MinuteResX)
                    {
                        if (showTime > m_MinUpperLimit)
                        {
                            showTime = m_MinUpperLimit;
                        }
                        if (showTime < m_LowerLimit)
                        {
                            showTime = m_LowerLimit;
                        }
                        // For example, 2 minutes becomes 120000 ms; 2000 minutes is first cut to
                        // 1440.
                        validateValue = showTime * 60 * 1000; //coverting 
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_HoursResX)
                    {
                        if (showTime > m_HrsUpperLimit)
                        {
                            showTime = m_HrsUpperLimit;
                        }
                        if (showTime < m_LowerLimit)
                        {
                            showTime = m_LowerLimit;
                        }
                        // For example, 30 hours is cut to 24, which becomes 86400000 ms, exactly
                        // the overall maximum.
                        validateValue = showTime * 1000 * 60 * 60; //converting to updaterate
                    }

                    // For milliseconds, or any other unit, the value skips the branches above and
                    // is clamped only here, to between 10 and 86400000.
                    if (validateValue > m_MilliSecUpperLimit)
                    {
                        validateValue = m_MilliSecUpperLimit;
                    }
                    // For example, an entered 5 ms is stored as 10.
                    if (validateValue < m_MilliSecLowerLimit)
                    {
                        validateValue = m_MilliSecLowerLimit;
                    }

                    // The rate is always stored as milliseconds in string form, in the en-US
                    // format.
                    updateRateAdapter.PropertyValue = Convert.ToString(validateValue, CultureInfo.CreateSpecificCulture("en-US"));
                }
                catch (FormatException)
                {
                    // When the entered value cannot be converted, the stored rate is left
                    // untouched.
                    showTime = m_LowerLimit;
                }
                catch (InvalidCastException)
                {
                    showTime = m_LowerLimit;

                }
                catch (OverflowException)
                {
                    showTime = m_LowerLimit;
                }
            }
        }

        /// <summary>
        /// This method is used for Validate input 
        /// </summary>
        /// <param name="inputValue"></param>
        /// <param name="errorInfo"></param>
        /// <param name="timeUnitAdapter"></param>
        public void ValidateInput(object inputValue, IErrorInfo errorInfo, IPropertyAdapter timeUnitAdapter)
        {
            if (inputValue == null)
            {
                throw new ArgumentNullException("inputValue");
            }

            if (errorInfo == null)
            {
                throw new ArgumentNullException("errorInfo");
            }

            if (timeUnitAdapter == null)
            {
                throw new ArgumentNullException("timeUnitAdapter");
            }

            try
            {
                // Without a selected unit nothing is checked and errorInfo is left as it was.
                if (timeUnitAdapter.PropertyValue != null)
                {
                    // Non-numeric input throws here, and the catch below wraps it in an
                    // IdbcsException.
                    long showTime = Convert.ToInt64(inputValue, CultureInfo.CreateSpecificCulture("en-US"));

                    long validateValue = showTime;

                    var timeUnit = Convert.ToString(timeUnitAdapter.PropertyValue, CultureInfo.CreateSpecificCulture("en-US"));

                    // The entered value is checked in its own unit, not in milliseconds. For
                    // example, 90000 seconds exceeds the limit of 86400 and sets an error.
                    if (timeUnit == WinCCIDB.Common.Resources.COM_SecondLabelResX)
                    {
                        validateValue = showTime * 1000;
                        CheckLimit(errorInfo, showTime, m_SecUpperLimit, false);
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_MinuteResX)
                    {
                        validateValue = showTime * 60 * 1000; //coverting 
                        CheckLimit(errorInfo, showTime, m_MinUpperLimit, false);
                    }
                    else if (timeUnit == WinCCIDB.Common.Resources.COM_HoursResX)
                    {
                        validateValue = showTime * 1000 * 60 * 60;

                        CheckLimit(errorInfo, showTime, m_HrsUpperLimit, false);
                    }
                    else
                    {
                        //This is the case for the MilliSeconds.
                        CheckLimit(errorInfo, showTime, m_MilliSecUpperLimit, false);
                    }
                    // Runs after the upper check. If both checks fail, the lower-limit message
                    // replaces the earlier one.
                    if (timeUnit == WinCCIDB.Common.Resources.COM_MilliSecmsResX)
                    {
                        // Milliseconds must be at least 10, and every other unit at least 1. For
                        // example, 5 ms sets an error.
                        CheckLimit(errorInfo, showTime, m_MilliSecLowerLimit, true);
                    }
                    else
                    {
                        CheckLimit(errorInfo, showTime, m_LowerLimit, true);
                    }
                }
            }
            catch (Exception exc)
            {
                // Every failure, including a conversion error, is rethrown wrapped in an
                // IdbcsException.
                throw new IdbcsException("Update Time", exc);
            }
        }

        /// <summary>
        /// This method is used to validate the input limit.
        /// </summary>
        /// <param name="errorInfo"></param>
        /// <param name="showTime"></param>
        /// <param name="limit"></param>
        /// <param name="isLower"></param>
        private static void CheckLimit(IErrorInfo errorInfo, long showTime, long limit, bool isLower)
        {
            // isLower chooses between the minimum and the maximum test. The method only ever sets
            // an error and never clears one.
            if (isLower)
            {
                if (showTime < limit)
                {
                    // The message is filled with the limit formatted in en-US. For example, a
                    // minute value of 2000 reports the limit 1440.
                    errorInfo.ErrorState = ErrorState.ErrorExists;
                    errorInfo.ErrorDescription = string.Format(CultureInfo.CreateSpecificCulture("en-US"), WinCCIDB.Common.Resources.WarningBelowTheLimitResX, Convert.ToString(limit, CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
            else
            {
                if (showTime > limit)
                {
                    errorInfo.ErrorState = ErrorState.ErrorExists;
                    errorInfo.ErrorDescription = string.Format(CultureInfo.CreateSpecificCulture("en-US"), WinCCIDB.Common.Resources.WarningExceededMaxLimitResX, Convert.ToString(limit, CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }

        /// <summary>
        /// This method is used to validate the file name.
        /// </summary>
        /// <param name="xmlDoc">IXPathNavigable of type XML Doc</param>
        /// <param name="nodeName">node name getting to validate</param>
        /// <returns>proper file name</returns>
        public string ValidateFilePathName(IXPathNavigable xmlDoc, string nodeName)
        {
            if (xmlDoc == null)
            {
                throw new ArgumentNullException("xmlDoc");
            }
            if (nodeName == null)
            {
                throw new ArgumentNullException("nodeName");
            }

        string pathName = string.Empty;

            try
            {
                // Only an XmlDocument is searched. Any other IXPathNavigable yields an empty
                // string.
                var doc = xmlDoc as XmlDocument;
                if ((doc != null) &&
                    (doc.GetElementsByTagName(nodeName) != null) &&
                    (doc.GetElementsByTagName(nodeName).Count > 0))
                {
                    // Takes the text of the first element with the given tag name and truncates it
                    // to the path limit.
                    pathName = ValidateFilePathName((doc.GetElementsByTagName(nodeName)[0]).InnerText);
                }
            }
            catch (IdbcsException)
            {
                // A wrapped failure from the string overload is turned into an empty result.
                pathName = string.Empty;
            }
            return pathName;
        }

        /// <summary>
        /// This method is used to validate the file name.
        /// </summary>
        /// <param name="filePathName">file path name getting to validate</param>
        /// <returns>proper file name</returns>
        public string ValidateFilePathName(string filePathName)
        {
            if (filePathName == null)
            {
                throw new ArgumentNullException("filePathName");
            }

            try
            {
                // For example, a 300-character path is cut to its first 260 characters; shorter
                // paths are returned unchanged.
                if (filePathName.Length > m_FilePathCharLimit)
                {
                   filePathName = filePathName.Substring(0, m_FilePathCharLimit);
                }

                return filePathName;
            }
            catch (ArgumentException)
            {
                return filePathName;
            }
            catch (Exception exc)
            {
                    // Catch the exception and throw a wrapping IDBCS exception
                    throw new IdbcsException("File path/name validation", exc);
            }
        }

        /// <summary>
        /// Method to check alarm view type old
        /// </summary>
        /// <param name="coreObj"></param>
        /// <returns></returns>
        public bool CheckAlarmViewTypeOld(ICoreObject coreObj)
        {
            // A null object is treated as not an old alarm view.
            if (coreObj == null)
            {
                return false;
            }

            var columnName = string.Empty;
            // Gets every connection below the settings through the connection-list link.
            var connectionCollection = SingletonInstance.ConnectionsFromSettings(coreObj);
            if (connectionCollection == null)
            {
                return false;
            }

            IPropertyContainer propertyContainer = null;
            // Checks each connection in order and returns true at the first match.
            for (var i = 0; i < connectionCollection.Count; i++)
            {
                if (connectionCollection[i] != null)
                {
                    // Reads the properties of the provider-side connection data linked to this
                    // connection.
                    propertyContainer =
                        SingletonInstance.RetrievePropertyContainer(
                            connectionCollection[i].GetLinkedObject(
                                "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.ConnectionData.ToProviderConnectionData",
                                GetLinkedObjectsFlags.LookInBackwardLinks |
                                GetLinkedObjectsFlags.LookInForwardLinks));
                }

                if ((propertyContainer != null) && (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"] != null) && (propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"].PropertyValue != null))
                {
                    columnName = Convert.ToString(propertyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IColumnName.ColumnName"].PropertyValue, CommonConstants.FormatProviderCultureInfo);
                    // The column name must equal one of these eleven exact, case-sensitive names
                    // for the view to count as old.
                    if (columnName == "CrComeFor" || columnName == "CrComeBack" || columnName == "CrGoFor" || columnName == "CrGoBack" || columnName == "CrAckFor" || columnName == "CrAckBack" || columnName == "LocaIID" || columnName == "TxtCame" || columnName == "TxtWent" || columnName == "TxtCameNWent" || columnName == "TxtAck")
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// This method is used to check whether the base 64 encrypted data or not.
        /// </summary>
        /// <param name="version">This argument is used to get the version</param>
        /// <returns>return true if the project is base 64 encrypted othrewise false.</returns>
        public static bool CheckEncryptedVersion(string version)
        {
            try
            {
                // A null or empty version counts as not encrypted.
                if (!(string.IsNullOrEmpty(version)))
                {
                    // Parses dotted numeric versions. For example, "7.3" and "8.0" give true and
                    // "7.2.9" gives false.
                    Version given_version = new Version(version);
                    // Versions compare component by component, so "7.10" is above "7.3" and gives
                    // true.
                    Version base64_version = new Version(7, 3);

                    if (given_version >= base64_version)
                    {
                        return true;
                    }
                }
            }
            catch (Exception exc)
            {
                // Bad version text, such as "abc" or a single component like "7", gives false
                // instead of an error.
                if ((exc is FormatException) || (exc is ArgumentException) || (exc is OverflowException))
                {
                    return false;
                }
                // Any other failure is rethrown wrapped, with the version text as the message.
                throw new IdbcsException(version, exc);
            }
            return false;
        }

        /// <summary>
        /// This method is used to check whether it contained only consumer or provider object type.
        /// </summary>
        /// <param name="coreObj">Inputs The CoreObject is used.</param>
        /// <returns>Return true if its provider/consumer otherwise false</returns>
        public static bool TypeOfProviderConsumer(ICoreObject coreObj)
        {
            var isProviderConsumer = false;
            // The object's short type name is parsed as a ModelObjectTypes member, ignoring case.
            // coreObj must not be null, and a name with no matching member throws
            // ArgumentException.
            switch ((ModelObjectTypes)Enum.Parse(typeof(ModelObjectTypes), coreObj.GetObjectType().Name, true))
            {
                case ModelObjectTypes.DatabaseProviderData:
                case ModelObjectTypes.DyDatabaseProviderData:
                case ModelObjectTypes.WinCCUAProviderData:
                case ModelObjectTypes.SendReceiveProviderData:
                case ModelObjectTypes.DatabaseConsumerData:
                case ModelObjectTypes.DyDatabaseConsumerData:
                case ModelObjectTypes.WinCCUAConsumerData:
                case ModelObjectTypes.SendReceiveConsumerData:
                case ModelObjectTypes.CSVConsumerData:
                case ModelObjectTypes.ExcelConsumerData:
                case ModelObjectTypes.FreeTextEditorConsumerData:
                    // Table, send/receive, file and free-text kinds give false.
                    isProviderConsumer = false;
                    break;

                case ModelObjectTypes.WinCCOLEDBProviderData:
                case ModelObjectTypes.OPCDAProviderData:
                case ModelObjectTypes.OPCXMLProviderData:
                case ModelObjectTypes.PHProviderData:
                case ModelObjectTypes.OPCUAProviderData:
                case ModelObjectTypes.IDBOPCServerConsumerData:
                case ModelObjectTypes.OPCDAConsumerData:
                case ModelObjectTypes.OPCXMLConsumerData:
                case ModelObjectTypes.PHConsumerData:
                case ModelObjectTypes.OPCUAConsumerData:
                    // OLE DB, OPC, PH and the IDB OPC server kinds give true. Enum members not
                    // listed in either group also give false.
                    isProviderConsumer = true;
                    break;
            }
            return isProviderConsumer;
        }

        /// <summary>
        /// This method returns the view name
        /// </summary>
        /// <param name="coreObject">View Name</param>
        /// <returns></returns>
        public static string GetViewName(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("CoreObject");
            }

            // Stores the object in the shared static field, replacing whatever an earlier call
            // left there.
            m_CoreObject = coreObject;

            // Uses the full type name, so only the exact connection-data types below match.
            var entityName = m_CoreObject.GetObjectType().FullName;

            // Each supported connection type maps to the fully qualified name of its mapping view.
            if (entityName == typeof(DatabaseConsumerConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.Database.DBConsumerMappingView";
            }
            if (entityName == typeof(DatabaseProviderConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.Database.DBProviderMappingView";
            }
            if (entityName == typeof(DyDatabaseConsumerConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.ConsumerTableView";
            }
            if (entityName == typeof(DyDatabaseProviderConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.DyDatabase.ProviderTableView";
            }
            if (entityName == typeof(WinCCOLEDBProviderConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.WinCCOLEDB.ProviderConnectionView";
            }
            if (entityName == typeof(CSVConsumerConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CSV.ConsumerConnectionView";
            }
            if (entityName == typeof(WinccUAConsumerConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ConsumerMappingTableView";
            }
            if (entityName == typeof(WinCCUAProviderConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.WinCCUA.ProviderMappingTableView";
            }
            if (entityName == typeof(PHProviderConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.PH.ProviderPHTagPropertiesView";
            }
            if (entityName == typeof(PHConsumerConnectionData).FullName)
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.PH.ConsumerPHTagPropertiesView";
            }

            // Null for connection types that have no mapping view here.
            return null;
        }

        #region Data Members

        /// <summary>
        /// Four-slot shared buffer that UpdateRateUnits refills on each read and then returns as a
        /// copy.
        /// </summary>
        private static string[] s_Items = new string[4];

        #endregion

 

        #region Private-Variables
        /// <summary>
        /// Passphrase whose UTF-8 bytes are hashed into the RC2 key by both EncryptString and
        /// DecryptString. Changing it means strings encrypted earlier no longer decrypt to their
        /// text.
        /// </summary>
        private string m_Pass = "<encryption-passphrase>";

        #endregion
    }
}
