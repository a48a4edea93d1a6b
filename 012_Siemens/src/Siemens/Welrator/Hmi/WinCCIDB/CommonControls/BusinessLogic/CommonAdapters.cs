namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    #region Namespaces
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Globalization;
    using System.Linq;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
    using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
    #endregion Namespaces

    #region ErrorMessageOptionsTypeConverter

    /// <summary>
    /// Adapter class for error message window options control.
    /// </summary>    
    internal class ErrorMessageOptionsTypeConverter : TypeConverter
    {
        #region Fields

        /// <summary>
        /// Represents instance of list.
        /// </summary>
        private List<string> m_Items;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// Initializes a new instance of ErrorMessageOptionsTypeConverter class.
        /// </summary>
        /// <param name="items">Items.</param>
        public ErrorMessageOptionsTypeConverter(string[] items)
        {
            m_Items = new List<string>(items);
        }

        #endregion Constructor

        #region Methods

        #region Public Methods

        /// <summary>
        /// Returns whether this object supports a standard set of values that can be picked from a list, using the specified context.
        /// </summary>
        /// <param name="context">Provides a format context that you can use to extract additional information about the environment from which this converter is invoked. This parameter or properties of this parameter can be null.</param>
        /// <returns>true if <see cref="GetStandardValues"/> should be called to find a common set of values the object supports; otherwise, false.</returns>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        /// <summary>
        /// Returns whether this converter can convert an object of the given type to the type of this converter, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="sourceType">A Type that represents the type you wish to convert from.</param>
        /// <returns>true if this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        /// <summary>
        /// Converts the given object to the type of this converter, using the specified context and culture information.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context.</param>
        /// <param name="culture">The CultureInfo to use as the current culture.</param>
        /// <param name="value">The Object to convert.</param>
        /// <returns>An Object that represents the converted value.</returns>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Any value is accepted and returned as its string, so entries outside the standard
            // list pass through; a null value throws here.
            return value.ToString();
        }

        /// <summary>
        /// Returns a collection of standard values valid for the given context.
        /// </summary>
        /// <param name="context"> An ITypeDescriptorContext that provides a format context that can be used to extract additional information about the environment from which this converter is invoked. This parameter or properties of this parameter can be null.</param>
        /// <returns> A TypeConverter.StandardValuesCollection containing a standard set of valid values, or null if the data type does not support a standard set of values.</returns>
        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(m_Items);
        }

        /// <summary>
        /// Returns whether this object supports a standard set of values that can be picked from a list, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context that you can use to extract additional information about the environment from which this converter is invoked. This parameter or properties of this parameter can be null.</param>
        /// <param name="value">Value given by user based on combo box values.</param>
        /// <returns>True or false based on valid or invalid condition respectively.</returns>
        public override bool IsValid(ITypeDescriptorContext context, object value)
        {
            return base.IsValid(context, value);
        }

        /// <summary>
        /// Returns whether this converter can convert the object to the specified type, using the specified context.
        /// </summary>
        /// <param name="context">An ITypeDescriptorContext that provides a format context that you can use to extract additional information about the environment from which this converter is invoked. This parameter or properties of this parameter can be null.</param>
        /// <param name="destinationType">A Type that represents the type you want to convert to.</param>
        /// <returns>true this converter can perform the conversion; otherwise, false.</returns>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return base.CanConvertTo(context, destinationType);
        }

        #endregion Public Methods

        #endregion Methods
    }

    #endregion ErrorMessageOptionsTypeConverter

    #region ConnectionDataTypeAdapter

    /// <summary>
    /// Represents class for ConnectionDataTypeAdapter
    /// </summary>
    public class ConnectionDataTypeAdapter : WrapperAdapter
    {
        /// <summary>
        /// Stores the list of the connection data types.
        /// </summary>
        private string[] m_DataTypeList;

        /// <summary>
        /// Constructor for ConnectionDataTypeAdapter
        /// </summary>
        /// <param name="thisAdapter">TypeConverter of the property</param>
        /// <param name="dataTypes">List of the Connection Data types</param>
        public ConnectionDataTypeAdapter(IPropertyAdapter thisAdapter, string[] dataTypes)
        : base(thisAdapter)
        {
            m_DataTypeList = dataTypes;
        }

        /// <summary>
        /// Override the TypeConverter Property to return a Type converter with the list of connection Data types
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                if (m_DataTypeList == null)
                {
                    // A null list is replaced by a single empty entry so the combo always has one
                    // choice; the replacement is kept for later reads.
                    m_DataTypeList = new string[] { string.Empty };
                }

                return new ComboTypeConverter(m_DataTypeList, false);
            }
        }
    }

    #endregion ConnectionDataTypeAdapter

    #region ArrayTypeCheckBoxAdapter

    /// <summary>
    /// Represents the adapter for Array type checkbox.
    /// </summary>
    internal class ArrayTypeCheckBoxAdapter : IPropertyAdapter, IPropertyValidateValue
    {
        /// <summary>
        /// Represents the instance of IPropertyAdapter.
        /// </summary>
        private IPropertyAdapter m_PropAdapter;
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="propertyAdap">PropertyAdapter for array field</param>
        public ArrayTypeCheckBoxAdapter(IPropertyAdapter propertyAdap)
        {
            m_PropAdapter = propertyAdap;
        }
        /// <summary>
        /// Gets a value indicating whether control is browsable or not.
        /// </summary>
        public bool Browsable
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether control is enabled or not.
        /// </summary>
        public bool Enable
        {
            get
            {
                return true;
            }
        }
        #region PropertyChanged event

        /// <summary>
        /// Represents the PropertyChanged event.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// Define Property Changed event
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_PropAdapter != null)
                {
                    m_PropAdapter.PropertyChanged += CheckOptionChanged;
                }

                // A handler already in the invocation list is not added twice, so repeated
                // subscriptions from the grid do not fire it repeatedly; the inner adapter
                // subscription above has no such guard.
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }

            remove
            {
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                if (m_PropAdapter != null)
                {
                    m_PropAdapter.PropertyChanged -= CheckOptionChanged;
                }
            }
        }
        /// <summary>
        /// Method for ArrayTypeCheckBoxAdapter property changed.
        /// </summary>
        /// <param name="sender">Event source.</param>
        /// <param name="e"> Event data.</param>
        public void CheckOptionChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            /* Notify the properties window to refresh the string options and filter out the column.
               This also has the domino effect of invoking the column control to refresh*/
            PropertyAdapterUpdateEventArgs propAdapter = new PropertyAdapterUpdateEventArgs(true, false);
            // The (true, false) arguments ask the grid to refresh; this throws if nobody has
            // subscribed.
            m_PropertyChanged(sender, propAdapter);
        }
        #endregion
        /// <summary>
        /// Gets a value indicating the PropertyName.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating the PropertyOwner.
        /// </summary>
        public object PropertyOwner
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a value indicating the property type.
        /// </summary>
        public Type PropertyType
        {
            get
            {
                return typeof(bool);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating control property value.
        /// </summary>
        public object PropertyValue
        {
            get
            {
                if (m_PropAdapter != null)
                {
                    return m_PropAdapter.PropertyValue;
                }
                return null;
            }

            set
            {
                if (m_PropAdapter != null)
                {
                    m_PropAdapter.PropertyValue = value;
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether control is read only or not.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Set value without command.
        /// </summary>
        /// <param name="value">Property value.</param>
        public void SetValueWithoutCommand(object value)
        {
            return;
        }

        /// <summary>
        /// Gets a value indicating the TypeConverter.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get
            {
                return new TypeConverter();
            }
        }

        /// <summary>
        /// Gets a value indicating the TypeEditor.
        /// </summary>
        public object TypeEditor
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Gets a GetService.
        /// </summary>
        /// <param name="serviceType">ServiceType whose object to get.</param>
        /// <returns>Object of the given service type if present else null.</returns>
        public object GetService(Type serviceType)
        {
            return null;
        }

        /// <summary>
        /// Validate inputted value.
        /// </summary>
        /// <param name="inputValue">Property value entered by the user.</param>
        /// <param name="typeContext">Provides a format context.</param>
        /// <param name="cultureInfo">Defines a class with the specific format for numbers, currency, dates, and strings for a language.</param>
        /// <param name="errorInfo">IErrorInfo interface. Error will be set via this interface if exception is caught.</param>
        /// <returns>Returns False when invalid value is input, otherwise it returns True.</returns>
        public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            return true;
        }
    }

    #endregion ArrayTypeCheckBoxAdapter

    #region ActiveAdapter

    /// <summary>
    /// This is a property adapter for columns active CheckBox.
    /// </summary>
    public class ActiveAdapter : WrapperAdapter
    {
        #region Variables

        /// <summary>
        /// Stores the property adapter for TableName.
        /// </summary>
        IPropertyAdapter m_TablesAdap;

        /// <summary>
        /// Stores the instance of columns combobox adapter.
        /// </summary>
        ColumnsComboAdapter m_ColumnsAdap;

        /// <summary>
        /// Instantiate PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        #endregion Variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ActiveAdapter.
        /// </summary>        
        /// <param name="columnsAdap">ColumnsComboAdapter.</param>
        /// <param name="thisAdapter">IPropertyAdapter.</param>
        /// <param name="tableAdap">PropertyAdapter.</param>
        public ActiveAdapter(ColumnsComboAdapter columnsAdap, IPropertyAdapter thisAdapter, IPropertyAdapter tableAdap)
            : base(thisAdapter)
        {
            m_ColumnsAdap = columnsAdap;
            m_TablesAdap = tableAdap;
        }
        #endregion constructor

        #region Properties

        #region PropertyChanged event

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // event when the property value changes ...
            add
            {
                // Register PropertyChanged event for TableName.
                if (m_TablesAdap != null)
                {
                    m_TablesAdap.PropertyChanged += PropertyChangedEvent;
                }

                // check if event is null
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                // Register PropertyChanged event in base class.
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += ThisAdapterPropertyChanged;
                }
            }

            // event when we want to remove a property attribute ...
            remove
            {
                // UnRegister event for TableName.
                if (m_TablesAdap != null)
                {
                    m_TablesAdap.PropertyChanged -= PropertyChangedEvent;
                }

                // check if event is null
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                // UnRegister PropertyChanged event in base class.
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= ThisAdapterPropertyChanged;
                }
            }
        }
        #endregion

        #region TypeConverter

        /// <summary>
        /// Gets, sets the type converter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                return new TypeConverter();
            }
        }
        #endregion

        #region Enable

        /// <summary>
        /// Gets, sets enable.
        /// </summary>
        public override bool Enable
        {
            get
            {
                bool isTimeStamp = false;
                // If ColumnsComboAdapter has no column set, then return since node does not support timestamp
                if (m_ColumnsAdap == null || m_ColumnsAdap.ColumnSet == null || m_ColumnsAdap.ColumnSet.Values == null)
                {
                    return isTimeStamp;
                }

                foreach (string item in m_ColumnsAdap.ColumnSet.Values)
                {
                    // The checkbox is enabled only when at least one column's type string equals
                    // the date type string, i.e. the table can hold a timestamp.
                    if (item == ServerConnectionManager.SingletonInstance.DataTypeString(CanonicalDataType.Vtdate))
                    {
                        isTimeStamp = true;
                        break;
                    }
                }

                return isTimeStamp;
            }
        }
        #endregion

        #endregion

        #region Methods
        /// <summary>
        /// Method for to set the active properties values to false.
        /// </summary>
        /// <param name="sender"> Event source.</param>    
        /// <param name="e">Event Data.</param>
        private void PropertyChangedEvent(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Changing the table makes the previous checkbox value meaningless, so it is cleared
            // before listeners are told to refresh.
            this.PropertyValue = false;
            // Listeners are notified only when a handler has been added.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        /// <summary>
        /// Method for Propertychanged event in ActiveAdapter.
        /// </summary>
        /// <param name="sender"> Event source.</param>    
        /// <param name="e">Event Data.</param>
        protected override void ThisAdapterPropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        #endregion
    }

    #endregion

    #region ColumnsComboAdapter

    /// <summary>
    /// Represent ColumnsComboAdapter class.
    /// </summary>
    public class ColumnsComboAdapter : WrapperAdapter
    {
        #region variables

        /// <summary>
        /// This property stores the property adapter for connection string.
        /// </summary>
        IPropertyAdapter m_ConnStr;
        /// <summary>
        /// This property stores the property adapter for Database type.
        /// </summary>
        IPropertyAdapter m_DatabaseType;

        /// <summary>
        /// This property stores the property adapter for TableName.
        /// </summary>
        IPropertyAdapter m_TableAdap;

        /// <summary>
        /// Stores the Sending Options PropertyAdapter for MSSQLConsumer, if used.
        /// </summary>
        IPropertyAdapter m_SendingOptionAdap;
        /// <summary>
        /// Stores the ActiveAdapter instance if being used.
        /// </summary>        
        IPropertyAdapter m_ActiveAdap;
        /// <summary>
        /// This Flag element indicates that columns for timestamp.
        /// </summary>
        /// <remarks>By default the flag set to false.(i.e adapter is not used for timestamp)</remarks>
        private bool m_IsColumnForTimeStamp = false;
        /// <summary>
        /// This Flag element indicates that selected columns will have timestamp or not.
        /// </summary>
        private bool m_ContainsTimeColumn = false;
        #endregion variables

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the ColumnsComboAdapter.
        /// </summary>
        /// <param name="connStrProvider">CoreObject.</param>
        /// <param name="tableAdap">PropertyAdapter.</param>
        /// <param name="thisAdapter">IPropertyAdapter.</param>
        /// <param name="sendingOptOrActiveAdap"> SendingOption or ActiveAdapter property adapter.</param>
        public ColumnsComboAdapter(ICoreObject connStrProvider, IPropertyAdapter tableAdap, IPropertyAdapter thisAdapter, IPropertyAdapter sendingOptOrActiveAdap)
            : base(thisAdapter)
        {
            // If any argument is null the constructor returns early, leaving all references null,
            // so Enable returns true and the combo stays empty.
            if (connStrProvider == null)
            {
                return;
            }

            if (tableAdap == null)
            {
                return;
            }

            if (thisAdapter == null)
            {
                return;
            }

            if (sendingOptOrActiveAdap == null)
            {
                return;
            }

            if (connStrProvider != null)
            {
                IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (container != null)
                {
                    m_ConnStr = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }

            m_TableAdap = tableAdap;
            m_ColumnSet = null;
            m_SendingOptionAdap = null;
            m_ActiveAdap = null;

            //Enable "PeriodicalTag" column based on "Sending time" combo option selected.   
            if (sendingOptOrActiveAdap.PropertyName == "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseSettingsData.SendOption")
            {
                m_SendingOptionAdap = sendingOptOrActiveAdap;
            }
            //Enable or Disable "Time Stamp Column Name" column based on "Time stamp" CheckBox checked.
            else
            {
                m_ActiveAdap = sendingOptOrActiveAdap;
            }
        }

        /// <summary>
        /// Initializes a new instance of the ColumnsComboAdapter.
        /// </summary>
        /// <param name="connStrProvider">CoreObject.</param>
        /// <param name="tableAdap">PropertyAdapter.</param>
        /// <param name="thisAdapter">IPropertyAdapter.</param>
        public ColumnsComboAdapter(ICoreObject connStrProvider, IPropertyAdapter tableAdap, IPropertyAdapter thisAdapter)
            : base(thisAdapter)
        {
            if (connStrProvider != null)
            {
                IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (container != null)
                {
                    m_ConnStr = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }

            m_TableAdap = tableAdap;
            m_ColumnSet = null;
            m_SendingOptionAdap = null;
        }

        /// <summary>
        /// Initializes a new instance of the ColumnsComboAdapter.
        /// </summary>
        /// <param name="connStrProvider">CoreObject.</param>
        /// <param name="tableAdap">PropertyAdapter.</param>
        /// <param name="thisAdapter">IPropertyAdapter.</param>
        /// <param name="activeAdap">ActiveAdapter.</param>
        /// <param name="isColumnForTimeStamp">Her it says that combobox is used fot eigther timestamp combobox or other combo box.
        /// If it selected that it is used for timestamp combobox then it is TRUE.
        /// If not selected that means it is used for other combo boxes then it is FALSE.
        /// </param>        
        public ColumnsComboAdapter(ICoreObject connStrProvider, IPropertyAdapter tableAdap, IPropertyAdapter thisAdapter, IPropertyAdapter activeAdap, bool isColumnForTimeStamp)
            : base(thisAdapter)
        {
            if (connStrProvider != null)
            {
                IPropertyContainer container = CommonHelper.SingletonInstance.RetrievePropertyContainer(connStrProvider);
                if (container != null)
                {
                    m_ConnStr = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.ConnectionStr"];
                    m_DatabaseType = container["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
                }
            }

            m_TableAdap = tableAdap;
            m_ColumnSet = null;
            m_SendingOptionAdap = null;
            m_ActiveAdap = activeAdap;
            this.m_IsColumnForTimeStamp = isColumnForTimeStamp;
        }

        #endregion Constructor

        #region Properties

        #region ColumnSet
        /// <summary>
        /// This property stores the columns set.
        /// </summary>
        private Hashtable m_ColumnSet;

        /// <summary>
        /// Gets or sets the column set.
        /// </summary>
        internal Hashtable ColumnSet
        {
            get
            {
                return m_ColumnSet;
            }

            set
            {
                m_ColumnSet = value;
            }
        }
        #endregion

        #region PropertyChanged event

        /// <summary>
        /// Instantiate PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // event when the property value changes ...
            add
            {
                // Register PropertyChanged event for TableName.
                if (m_TableAdap != null)
                {
                    m_TableAdap.PropertyChanged += PropertyChangedEvent;
                }

                // check if event is null
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }

                // Register PropertyChanged event in base class.
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged += Invoke_PropertyChanged;
                }

                // Register PropertyChanged event for SendingOption. 
                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged += Invoke_PropertyChanged;
                }
                // Register PropertyChanged event for Active.
                if (m_ActiveAdap != null)
                {
                    m_ActiveAdap.PropertyChanged += Invoke_PropertyChanged;
                }
            }

            // event when we want to remove a property attribute ...
            remove
            {
                // UnRegister event for TableName.
                if (m_TableAdap != null)
                {
                    m_TableAdap.PropertyChanged -= PropertyChangedEvent;
                }

                // check if event is null
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                //UnRegister PropertyChanged event for SendingOption.
                if (m_SendingOptionAdap != null)
                {
                    m_SendingOptionAdap.PropertyChanged -= Invoke_PropertyChanged;
                }

                // UnRegister PropertyChanged event for Active.
                if (m_ActiveAdap != null)
                {
                    m_ActiveAdap.PropertyChanged -= Invoke_PropertyChanged;
                }

                // UnRegister PropertyChanged event in base class.
                if (ThisAdapter != null)
                {
                    ThisAdapter.PropertyChanged -= Invoke_PropertyChanged;
                }
            }
        }
        #endregion
        #region Property Value

        /// <summary>
        /// Sets the property value.
        /// </summary>
        public override object PropertyValue
        {
            set
            {
                // Listeners are notified only after the base value is stored, so a refreshed grid
                // reads the new value.
                base.PropertyValue = value;
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true, false));
                }
            }

            get
            {
                return base.PropertyValue;
            }
        }
        #endregion

        #region TypeConverter
        /// <summary>
        /// Gets, sets the type converter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                if (m_ColumnSet == null)
                {
                    try
                    {
                        m_ContainsTimeColumn = false;
                        // The schema is read only when no cached set exists; PropertyChangedEvent
                        // clears the cache when the table changes, so the next read queries the
                        // connection again. The query runs only when connection string, table name
                        // and a DatabaseOptions database type are all present, otherwise the set
                        // stays null and an empty combo is returned.
                        if (m_ConnStr != null && m_ConnStr.PropertyValue != null && m_TableAdap != null && m_TableAdap.PropertyValue != null && m_DatabaseType != null && m_DatabaseType.PropertyValue is DatabaseOptions)
                        {
                            DataTable schemaDT = ServerConnectionManager.SingletonInstance.ColumnsList((DatabaseOptions)m_DatabaseType.PropertyValue, m_ConnStr.PropertyValue.ToString(), m_TableAdap.PropertyValue.ToString(), true);
                            // A fixed en-US culture keeps the schema table's comparisons and the
                            // type name formatting below independent of the user's regional
                            // settings.
                            schemaDT.Locale = CultureInfo.CreateSpecificCulture("en-US");

                            m_ColumnSet = new Hashtable();
                            foreach (DataColumn dc in schemaDT.Columns)
                            {
                                // The CLR type name of each column is mapped to a canonical type
                                // and then to its display string, so ColumnSet maps column name to
                                // type string. Hashtable.Add throws on a duplicate column name,
                                // which this catch does not handle.
                                string hash = Convert.ToString(dc.DataType, CultureInfo.CreateSpecificCulture("en-US"));
                                CanonicalDataType datatype = ServerConnectionManager.SingletonInstance.ClrtoCanonicalDataType(hash);
                                m_ColumnSet.Add(dc.ColumnName, ServerConnectionManager.SingletonInstance.DataTypeString(datatype));
                            }
                        }
                    }
                    catch (IdbcsException)
                    {
                        // A failed schema query leaves the cache null, so the lookup is retried on
                        // the next read instead of caching an empty list.
                        m_ColumnSet = null;
                    }
                }

                if (m_ColumnSet != null)
                {
                    List<string> columns = new List<string>(m_ColumnSet.Keys.Count);
                    foreach (string key in m_ColumnSet.Keys)
                    {
                        // For a timestamp combo only date-typed columns are offered, and
                        // m_ContainsTimeColumn turns true once one is found; Enable uses this flag
                        // to disable the combo when the table has no date column.
                        if (m_IsColumnForTimeStamp)
                        {
                            if (m_ColumnSet[key].ToString() == ServerConnectionManager.SingletonInstance.DataTypeString(CanonicalDataType.Vtdate))
                            {
                                columns.Add(key);
                                m_ContainsTimeColumn = true;
                            }
                        }
                        else
                        {
                            columns.Add(key);
                            // For a non-timestamp combo every column is listed and the flag is
                            // reset to false on each entry, so it never stays true for this
                            // adapter.
                            m_ContainsTimeColumn = false;
                        }
                    }
                    return new ComboTypeConverter(columns.ToArray(), false);
                }

                // With no column set the combo is built from null rather than an empty list.
                return new ComboTypeConverter(null, false);
            }
        }
        #endregion

        #region Enable

        /// <summary>
        /// Gets, sets enable.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // For MSSQLConsumer, enable based on the selected Sending Option
                if (m_SendingOptionAdap != null && m_SendingOptionAdap.PropertyValue is SendingOptions)
                {
                    // When a send option is set it alone decides Enable, and the active checkbox
                    // is ignored.
                    return (SendingOptions)m_SendingOptionAdap.PropertyValue == SendingOptions.SendAfter;
                }

                //Checks to enable the combobox in MemlogConsumerData and SQLiteConsumer.
                if (m_ActiveAdap != null && m_ActiveAdap.PropertyValue != null && m_ActiveAdap.PropertyValue is bool)
                {
                    try
                    {
                        if (this.m_IsColumnForTimeStamp == true)
                        {
                            // A timestamp combo is enabled only when the checkbox is ticked and
                            // the last column load found a date column; the flag is stale until
                            // TypeConverter has been read.
                            return Convert.ToBoolean(m_ActiveAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo) == true && this.m_ContainsTimeColumn == true;
                        }
                        else
                        {
                            return Convert.ToBoolean(m_ActiveAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo);
                        }
                    }
                    catch (FormatException)
                    {
                        return false;
                    }
                    catch (InvalidCastException)
                    {
                        return false;
                    }
                }
                // Without a send option or a bool active value the combo is always enabled.
                return true;
            }
        }
        #endregion
        #endregion Properties

        #region Methods

        #region GetService

        /// <summary>
        /// Gets the requested service; the column set for Hashtable.
        /// </summary>
        /// <param name="serviceType">Target service type.</param>
        /// <returns>IPropertyAdapter object.</returns>
        public override object GetService(Type serviceType)
        {
            if (serviceType == typeof(Hashtable))
            {
                // Gives other adapters the cached name-to-type map; it is null until TypeConverter
                // has loaded the columns.
                return m_ColumnSet;
            }

            return base.GetService(serviceType);
        }
        #endregion

        /// <summary>
        /// Method for to refresh column values.
        /// </summary>
        /// <param name="sender"> Event source.</param>    
        /// <param name="e">Event Data.</param>
        private void PropertyChangedEvent(object sender, PropertyAdapterUpdateEventArgs e)
        {
            //set ColumnSet to null - which will be populated again on refreshing TableName using Table data.
            m_ColumnSet = null;
            // Clearing the cache before notifying makes the refreshed grid query the new table's
            // columns.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
            }
        }

        private void Invoke_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Unlike the table handler this keeps the cached columns and passes (true, true) to
            // the grid.
            if (m_PropertyChanged != null)
            {
                m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
            }
        }

        #endregion Methods
    }

    #endregion

    #region CsvColumnsComboAdapter

    /// <summary>
    /// This class handling the CSV File columns combobox
    /// </summary>
    class CsvColumnsComboAdapter : WrapperAdapter
    {
        #region Variable

        /// <summary>
        /// Store cloumn timestamp adapter
        /// </summary>
        IPropertyAdapter m_ColumnTimeStampActiveAdap;

        /// <summary>
        /// Store file name combobox adapter
        /// </summary>
        IPropertyAdapter m_FileNameComboboxAdap;

        /// <summary>
        /// Instance of the CoreObject
        /// </summary>
        ICoreObject m_CoreObject;

        /// <summary>
        /// Store the columns
        /// </summary>
        string[] m_Columns;

        #endregion Variable

        #region Constructor

        /// <summary>
        /// Constructor
        /// Initializes a new instance of the ColumnsComboAdapter class.
        /// </summary>
        /// <param name="consumerConfig">CoreObject</param>
        /// <param name="columnTimeStampAdap">PropertyAdapter</param>
        /// <param name="columnTimeStampActiveAdap">Property Adapter for this</param>
        /// <param name="fileNameComboboxAdap">FileNameCombobox property adapter</param>
        public CsvColumnsComboAdapter(ICoreObject consumerConfig, IPropertyAdapter columnTimeStampAdap, IPropertyAdapter columnTimeStampActiveAdap, IPropertyAdapter fileNameComboboxAdap)
            : base(columnTimeStampAdap)
        {
            m_CoreObject = consumerConfig;
            m_ColumnTimeStampActiveAdap = columnTimeStampActiveAdap;
            m_FileNameComboboxAdap = fileNameComboboxAdap;
        }

        #endregion constructor

        #region properties

        #region PropertChanged Event

        /// <summary>
        /// Instantiate PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // event when the property value changes ...
            add
            {
                // Register PropertyChanged event for FileName.
                if (m_FileNameComboboxAdap != null)
                {
                    m_FileNameComboboxAdap.PropertyChanged += FileNameComboboxAdapter_PropertyChanged;
                }

                // Register PropertyChanged event for active column.
                if (m_ColumnTimeStampActiveAdap != null)
                {
                    m_ColumnTimeStampActiveAdap.PropertyChanged += ActiveAdap_PropertyChanged;
                }

                // check if event is null
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }

            // event when we want to remove a property attribute ...
            remove
            {
                // Remove event from the list
                // check if event is null
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                // Unregister PropertyChanged event for active column.
                if (m_ColumnTimeStampActiveAdap != null)
                {
                    m_ColumnTimeStampActiveAdap.PropertyChanged -= ActiveAdap_PropertyChanged;
                }

                // Unregister PropertyChanged event for FileName.
                if (m_FileNameComboboxAdap != null)
                {
                    m_FileNameComboboxAdap.PropertyChanged -= FileNameComboboxAdapter_PropertyChanged;
                }
            }
        }
        #endregion 

        #endregion properties

        #region Methods
        /// <summary>
        /// Reregistering the file Path to property change event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">param containing callback type</param>
        private void FileNameComboboxAdapter_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Dropping the cached names forces TypeConverter to read the new file's columns on the
            // next refresh.
            m_Columns = null;
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
        }

        /// <summary>
        /// Reregistering the Colum time stamp active property to property change event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">param containing callback type</param>
        private void ActiveAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, false));
        }
        #endregion Methods

        #region overrides

        /// <summary>
        /// Override enable property.
        /// Gets or sets enable.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // Convert.ToBoolean treats a null value as false, so an unset checkbox keeps the
                // combo disabled.
                return ((m_ColumnTimeStampActiveAdap != null) && Convert.ToBoolean(m_ColumnTimeStampActiveAdap.PropertyValue, CommonConstants.FormatProviderCultureInfo));
            }
        }

        /// <summary>
        /// Gets, sets the type converter.
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                if (m_Columns == null)
                {
                    m_Columns = CommonHelper.SingletonInstance.GelColumnNames(m_CoreObject);
                }

                // Column names are cached until the file changes or Refresh is called.
                return new ComboTypeConverter(m_Columns, true);
            }
        }

        #endregion overrides

        #region Interface
        /// <summary>
        /// To reset the values
        /// </summary>
        internal void Refresh()
        {
            m_Columns = null;
        }
        #endregion Interface
    }
    #endregion CsvColumnsComboAdapter

    #region TimeStampActive

    /// <summary>
    /// This class handling "ColumnTimeStampActive" CheckBox 
    /// </summary>
    class CsvColumnTimeStampActiveAdapter : WrapperAdapter
    {
        #region Variable

        /// <summary>
        /// Instance of the CoreObject
        /// </summary>
        ICoreObject m_CoreObject;

        /// <summary>
        /// Store file name combobox adapter
        /// </summary>
        IPropertyAdapter m_FileNameComboboxAdap;

        /// <summary>
        /// Store the columns
        /// </summary>
        string[] m_Columns;

        #endregion Variable

        #region Constructor

        /// <summary>
        /// Constructor
        /// Initializes a new instance of the CsvColumnTimeStampActiveAdapter class.
        /// </summary>
        /// <param name="consumerConfig">CoreObject</param>
        /// <param name="columnTimeStampActiveAdap">Property Adapter for "Column time stamp" checkbox</param>
        /// <param name="fileNameComboboxAdap">FileNameCombobox property adapter</param>
        public CsvColumnTimeStampActiveAdapter(ICoreObject consumerConfig, IPropertyAdapter columnTimeStampActiveAdap, IPropertyAdapter fileNameComboboxAdap)
            : base(columnTimeStampActiveAdap)
        {
            m_CoreObject = consumerConfig;
            m_FileNameComboboxAdap = fileNameComboboxAdap;
        }

        #endregion constructor

        #region properties

        #region PropertChanged Event

        /// <summary>
        /// Instantiate PropertyChanged event.
        /// </summary>
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        /// <summary>
        /// PropertyChanged event.
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            // event when the property value changes ...
            add
            {
                // Register PropertyChanged event for FileName.
                if (m_FileNameComboboxAdap != null)
                {
                    m_FileNameComboboxAdap.PropertyChanged += FileNameComboboxAdapter_PropertyChanged;
                }

                // check if event is null
                if (m_PropertyChanged == null || m_PropertyChanged.GetInvocationList() == null || !m_PropertyChanged.GetInvocationList().Contains(value))
                {
                    m_PropertyChanged += value;
                }
            }

            // event when we want to remove a property attribute ...
            remove
            {
                // Remove event from the list
                // check if event is null
                if (m_PropertyChanged != null)
                {
                    m_PropertyChanged -= value;
                }

                // Unregister PropertyChanged event for FileName.
                if (m_FileNameComboboxAdap != null)
                {
                    m_FileNameComboboxAdap.PropertyChanged -= FileNameComboboxAdapter_PropertyChanged;
                }
            }
        }
        #endregion 

        #endregion properties

        #region Methods
        /// <summary>
        /// Reregistering the file Path to property change event
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">param containing callback type</param>
        private void FileNameComboboxAdapter_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // The names are reread here so the grid sees the new file's columns when it refreshes.
            m_Columns = CommonHelper.SingletonInstance.GelColumnNames(m_CoreObject);
            //trigger property chane to refresh the typeConverter
            m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
        }
        #endregion Methods

        #region overrides

        /// <summary>
        /// Override enable property.
        /// Gets or sets enable.
        /// </summary>
        public override bool Enable
        {
            get
            {
                // The names are reread on every Enable query; the checkbox is enabled only when
                // the file has at least one column.
                m_Columns = CommonHelper.SingletonInstance.GelColumnNames(m_CoreObject);
                if (m_Columns != null && m_Columns.Length.Equals(0) == false)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion overrides
    }
    #endregion TimeStampActive
}
