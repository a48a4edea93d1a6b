/*
 * Exposes a core object's database type as a string property whose standard values are the four
 * names in s_DatabaseOptions. Reads go to the IDatabaseProviderConsumerData attribute set on the
 * core object. Writes parse the name back into a DatabaseOptions value and store it through the
 * DatabaseEnum adapter in the object's property container. Change notifications raised by that
 * inner adapter are relayed to this adapter's own subscribers, so a listener registered here hears
 * about edits made through the container as well.
 */
using System;
using Siemens.Automation.Basics.DataBinding;
using System.Linq;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Automation.ObjectFrame;
using System.Globalization;
using System.ComponentModel;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// Adapter class for database options property
    /// </summary> 
    class DatabaseOptionsAdapter : DefaultAdapter
    {
        //Core object
        private ICoreObject m_CoreObject;

        //Object Reference of the DB options property adapter
        private IPropertyAdapter m_OptionsAdap;

        //Handles the property changed event
        private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

        //Array of database options
        private static string[] s_DatabaseOptions = new string[] { 
                                                               DatabaseOptions.MSAccess.ToString(), 
                                                               DatabaseOptions.MSSQL.ToString(), 
                                                               DatabaseOptions.MySQL.ToString(),
                                                               DatabaseOptions.Oracle.ToString()};

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="coreObject">Core object</param>
        public DatabaseOptionsAdapter(ICoreObject coreObject)
        {
            // Kept so that each get and set of PropertyValue can look up the attribute set or the
            // property container again.
            m_CoreObject = coreObject;
            IPropertyContainer properyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);
            if (properyContainer != null)
            {
                // Stays null when the container is unavailable. The event accessors then only
                // manage the local subscriber list, and no inner notifications are relayed.
                m_OptionsAdap = properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"];
            }
        }

        /// <summary>
        /// Property Changed event
        /// </summary>
        public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                if (m_OptionsAdap != null)
                {
                    // Each add attaches the relay handler to the inner adapter again, and each
                    // remove detaches one instance. Adds and removes must be paired for the inner
                    // subscription count to return to zero.
                    m_OptionsAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
                }

                // A subscriber already in the invocation list (same target and method) is not
                // added twice, so it receives each relayed notification once.
                if (m_PropertyChanged == null || ((m_PropertyChanged.GetInvocationList() != null) &&
                    !m_PropertyChanged.GetInvocationList().Contains(value)))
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

                if (m_OptionsAdap != null)
                {
                    m_OptionsAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
                }
            }
        }

        /// <summary>
        /// Raises the PropertyChanged event
        /// Event fires when property is changed
        /// </summary>
        private void DatabaseOptions_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            // Copying the delegate to a local before the null check means a concurrent unsubscribe
            // cannot turn it null between the check and the call.
            EventHandler<PropertyAdapterUpdateEventArgs> handler = m_PropertyChanged;
            if (handler != null)
            {
                // The sender passed on is the inner adapter that changed, not this object, and the
                // event args are a fresh empty instance.
                handler.Invoke(sender, new PropertyAdapterUpdateEventArgs());
            }
        }

        /// <summary>
        /// Returns the Property name
        /// </summary>
        public override string PropertyName
        {
            get
            {
                return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.IDatabaseAttributesExt.DatabaseOption";
            }
        }

        /// <summary>
        /// Sets and Returns the Property value
        /// </summary>
        public override object PropertyValue
        {
            get
            {
                // The getter reads the attribute set directly, while the setter goes through the
                // property container.
                IDatabaseProviderConsumerData providerConsumerData = m_CoreObject.
                        GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData;
                if (providerConsumerData != null)
                {
                    //Get the database enum value and convert into string
                    return providerConsumerData.DatabaseEnum.ToString();
                }
                else
                {
                    //By default "MSAccess" is the database Type
                    PropertyValue = DatabaseOptions.MSAccess;
                    // With no attribute set, the default MSAccess is first written through the
                    // setter, which stores it via the DatabaseEnum adapter if the container has
                    // one. The enum value itself is then returned rather than its name.
                    return DatabaseOptions.MSAccess;
                }
            }
            set
            {
                IPropertyContainer properyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);
                
                // Without a container or a DatabaseEnum entry the assignment is ignored. For
                // example, "MySQL" is converted with en-US formatting and parsed to
                // DatabaseOptions.MySQL. A name that is not a member of the enum makes Enum.Parse
                // throw ArgumentException.
                if (properyContainer != null &&
                    properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"] != null)
                {
                    //Parse enum for the converting string value into enum option
                    properyContainer["Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IDatabaseProviderConsumerData.DatabaseEnum"].PropertyValue = 
                        Enum.Parse(typeof(DatabaseOptions), 
                        Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US")));
                }
            }
        }

        /// <summary>
        /// Returns the type converter
        /// </summary>
        public override TypeConverter TypeConverter
        {
            get
            {
                // A new converter is built on each read, offering MSAccess, MSSQL, MySQL and
                // Oracle in that order as the choices.
                return new OptionsTypeConverter(s_DatabaseOptions);
            }
        }
    }
}
