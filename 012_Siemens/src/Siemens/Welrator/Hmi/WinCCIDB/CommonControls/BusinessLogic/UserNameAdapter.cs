#region Namespace Reference
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;

#endregion

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
  /// <summary>
  /// All databinding and UI interaction occurring with respect to [UserName]<br />
  /// The values of both Database and UserName belongs to ModelData(Persisted Data) are used when context menu is active.<br />
  /// If the user selects Edit request edit, then changed data is shown in Run Mode and UI.<br />
  /// If the user cancels Edit request Edit nothing is executed.<br />
  /// When context menu is not active it is used only for Runtime and in UI before a donwload process is performed or during Run Mode.<br />
  /// [UserName] is dependent on [Options] as the UI will have to be updated when DatabaseEnum is MicrosoftAccess.<br />
  /// When Microsoft SQL Server is used and the user enters username or if the user cancels Edit, then ModelData has to be updated. <br />
  /// If the logged on user is changed, update password cell in UI<br />
  /// </summary>
  internal class UserNameAdapter : BaseConnectionString
  {
    #region Private members
    /// <summary>
    /// Options property adapter
    /// </summary>
    private IPropertyAdapter m_OptionsAdap;

    /// <summary>
    /// useWindowsAuthentication property adapter.
    /// </summary>
    private IPropertyAdapter m_WindowsAuthAdap;

    /// <summary>
    /// Connection string property adapter
    /// </summary>
    private IPropertyAdapter m_ConnStrAdap;

    /// <summary>
    /// Core object containing the property container
    /// </summary>
    private ICoreObject m_CoreObject = null;

    /// <summary>
    /// Subscribers of the PropertyChanged event
    /// </summary>
    private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
    #endregion

    #region Public Event
    /// <summary>
    /// Event to update username cell value
    /// </summary>
    public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
    {
      add
      {
        if (m_OptionsAdap != null)
        {
          // Database type changes and connection string changes share one handler, which reloads
          // ProviderConsumerData before refreshing the cell.
          m_OptionsAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
        }

        if (m_WindowsAuthAdap != null)
        {
          m_WindowsAuthAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(WindowsAuthAdap_PropertyChanged);
        }

        // Skips a delegate that is already subscribed, so the username cell is not refreshed twice
        // for one change.
        if (m_PropertyChanged == null || (m_PropertyChanged.GetInvocationList() != null && !m_PropertyChanged.GetInvocationList().Contains(value)))
        {
          m_PropertyChanged += value;
        }

        if (m_ConnStrAdap != null)
        {
          m_ConnStrAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
        }
      }

      remove
      {
        if (m_OptionsAdap != null)
        {
          m_OptionsAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
        }

        if (m_WindowsAuthAdap != null)
        {
          m_WindowsAuthAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(WindowsAuthAdap_PropertyChanged);
        }

        if (m_PropertyChanged != null)
        {
          m_PropertyChanged -= value;
        }

        if (m_ConnStrAdap != null)
        {
          m_ConnStrAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(DatabaseOptions_PropertyChanged);
        }
      }
    }
        #endregion
    #region Constructor
    /// <summary>
    /// UserNameAdapter Constructor
    /// </summary>
    /// <param name="coreObject">CoreObject</param>
    public UserNameAdapter(ICoreObject coreObject)
    {
      // Kept for later lookups; Enable and the change handlers dereference it without a null
      // check.
      this.m_CoreObject = coreObject;
      IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);

      if (propertyContainer != null)
      {
        m_OptionsAdap = propertyContainer[ExtendedProperties.DatabaseOptionEnum];
        m_WindowsAuthAdap = propertyContainer[ExtendedProperties.WindowsAuth];
        m_ConnStrAdap = propertyContainer[ExtendedProperties.ConnectionStr];
      }    
    }
    #endregion

    #region Public Properties
    /// <summary>
    /// Returns PropertyName
    /// </summary>
    public override string PropertyName
    {
      get
      {
        return ExtendedProperties.UserName;
      }
    }
   
    /// <summary>
    /// Returns and sets the PropertyValue
    /// </summary>
    public override object PropertyValue
    {
      get
      {       
        IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

        if (propertyContainer != null && propertyContainer.Properties != null && propertyContainer.Properties.Contains(ExtendedProperties.ConnectionStr) && propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue != null)
        {
          // Get connection string data from propertyContainer
          string connectionData = (propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue).ToString();

          // Assign connectionstring by parsing the data
          SqlConnectionStringBuilder builder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(connectionData);

          if (builder != null)
          {
            // Read through SqlConnectionStringBuilder, so a "User" key counts only if that builder
            // accepts it as a synonym.
            connectionData = builder.UserID;
          }
          else
          {
            connectionData = string.Empty;
          }

          return connectionData;
        }

        return string.Empty;
      }

      set
      {     
        // The connection string is written before subscribers are told, so a reread shows the new
        // user.
        FormulateConnectionString(value);

        if (m_PropertyChanged != null)
        {
          m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true));
        }        
      }
    }

    /// <summary>
    /// Gets whether UserName should need to be enabled
    /// </summary>        
    public override bool Enable
    {
      get
      {
        // Get the ProviderConsumerData from CoreObject
        ProviderConsumerData = (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData))) as IDatabaseProviderConsumerData;

        if (ProviderConsumerData != null)
        {
          //// Windows authentication enabled gets disabled
          if (ProviderConsumerData.WindowsAuthentication)
          {
            return false;
          }
        }
        
        return true;
      }
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Set the Connection string with updated username
    /// </summary>
    /// <param name="newValue">Property value</param>
    private void FormulateConnectionString(object newValue)
    {
      IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

      if (propertyContainer != null && propertyContainer.Properties != null && propertyContainer.Properties.Contains(ExtendedProperties.ConnectionStr))
      {
        IPropertyAdapter connectionStr = propertyContainer[ExtendedProperties.ConnectionStr];

        //// Get connection string data and parse to assign corresponding values
        if (connectionStr.PropertyValue != null)
        {
          string connectionData = string.Empty;
          string tempConnectionData = string.Empty;
          connectionData = ((connectionStr.PropertyValue).ToString());
          bool isOld = true;

          //// Parse the connection string.
          foreach (string strValue in connectionData.Split(';'))
          {
            if (!string.IsNullOrWhiteSpace(strValue))
            {
              // A segment without '=', such as the rest of a value that itself contains ';', is
              // kept as it is.
              if (strValue.IndexOf("=") < 0)
              {
                tempConnectionData = tempConnectionData + strValue + ";";
                continue;
              }

              // Split the connection string to retrieve data individually
              string[] nameValue = new string[2];
              nameValue[0] = strValue.Substring(0, strValue.IndexOf("="));
              nameValue[1] = strValue.Substring(strValue.IndexOf("=") + 1);

              if (nameValue.Length == 2)
              {
                string connectionDataValue = (nameValue[0]).Trim();

                string connecDataValue = connectionDataValue.ToUpper(CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo));

                // To get the user token
                if (connecDataValue == "USER ID" || connecDataValue == "USER")
                {
                  tempConnectionData = tempConnectionData + connectionDataValue + "=" + (newValue.ToString()).Trim() + ";";
                  isOld = false;
                }
                else
                {
                  tempConnectionData = tempConnectionData + connectionDataValue + "=" + (nameValue[1]).Trim() + ";";
                }
              }
            }
          }

          // An empty name is never appended as a new key, so clearing a name that was never stored
          // changes nothing.
          if (isOld && !string.IsNullOrEmpty(newValue.ToString()))
          {
            // Appends to the rebuilt string. Example: "Data Source=srv;" with "sa" becomes
            // "Data Source=srv;User=sa;".
            tempConnectionData = tempConnectionData + "User" + "=" + newValue + ";";
          }

          propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue = tempConnectionData;
        }
      }
    }

    /// <summary>
    /// Event triggers when DatabaseOptions/Connection String value changed
    /// </summary>
    /// <param name="sender">Object invokes the event</param>
    /// <param name="e">Database Mid Value</param>
    private void DatabaseOptions_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
    {
     // Refreshes the cached ProviderConsumerData so that Enable and the base class see the new
     // database type.
     ProviderConsumerData = (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData))) as IDatabaseProviderConsumerData;
      if (m_PropertyChanged != null)
      {
        m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
      }
    }

    /// <summary>
    /// Event triggers when WindowsAuthentication value changed
    /// </summary>
    /// <param name="sender">Object invokes the event</param>
    /// <param name="e">Database Mid Value</param>
    private void WindowsAuthAdap_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
    {
      // Switching to Windows authentication clears the stored user name through the setter, so it
      // also leaves the connection string.
      if (Convert.ToBoolean(m_WindowsAuthAdap.PropertyValue, CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)))
      {
        PropertyValue = string.Empty;
      }

      // This event uses the two-argument form, unlike the other handlers, so subscribers get the
      // extra flag only for authentication changes.
      if (m_PropertyChanged != null)
      {
        m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true, true));
      }
    }
    #endregion
  }
}
