#region NameSpace
using System;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Utilities;
using Siemens.Welrator.Hmi.WinCCIDB.Common;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common;
#endregion

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
  /// <summary>
  /// All databinding and UI interaction occurring with respect to [Password]<br />
  /// </summary>
  internal class PasswordAdapter : BaseConnectionString
  {
    #region Member variables
    /// <summary>
    /// Core object containing property container 
    /// </summary>
    private ICoreObject m_CoreObject = null;

    /// <summary>
    /// Options property adapter
    /// </summary>
    private IPropertyAdapter m_OptionsAdap;

    /// <summary>
    /// useWindowsAuthentication property adapter.
    /// </summary>
    private IPropertyAdapter m_WindowsAuthAdap;

    /// <summary>
    /// blankPassword property adapter
    /// </summary>
    private IPropertyAdapter m_BlankPwdAdap;

    /// <summary>
    /// Connection string property adapter
    /// </summary>
    private IPropertyAdapter m_ConnStrAdap;
    #endregion

    #region Public Event
    /// <summary>
    /// Subscribers of the PropertyChanged event
    /// </summary>
    public event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;

    /// <summary>
    /// Event to update password cell value
    /// </summary>
    public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
    {
      add
      {
        // The watched adapters are hooked with the first subscriber only, so one change runs the
        // handler once.
        bool hooked = m_PropertyChanged != null;

        // Skips a delegate that is already subscribed, so the password cell is not refreshed twice
        // for one change.
        if (m_PropertyChanged == null || (m_PropertyChanged.GetInvocationList() != null && !m_PropertyChanged.GetInvocationList().Contains(value)))
        {
          m_PropertyChanged += value;
        }

        // The database type, Windows authentication, blank password and connection string all
        // route to one handler, since each can change whether the password is enabled or must be
        // cleared.
        if (!hooked && m_OptionsAdap != null)
        {
          m_OptionsAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (!hooked && m_WindowsAuthAdap != null)
        {
          m_WindowsAuthAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (!hooked && m_BlankPwdAdap != null)
        {
          m_BlankPwdAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (!hooked && m_ConnStrAdap != null)
        {
          m_ConnStrAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }
      }

      remove
      {
        if (m_PropertyChanged != null)
        {
          m_PropertyChanged -= value;
        }

        // The watched adapters are unhooked when the last subscriber has gone.
        if (m_PropertyChanged == null && m_OptionsAdap != null)
        {
          m_OptionsAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (m_PropertyChanged == null && m_WindowsAuthAdap != null)
        {
          m_WindowsAuthAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (m_PropertyChanged == null && m_BlankPwdAdap != null)
        {
          m_BlankPwdAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }

        if (m_PropertyChanged == null && m_ConnStrAdap != null)
        {
          m_ConnStrAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(PasswordEmpty_PropertyChanged);
        }
      }
    }
  #endregion
    
    #region Constructor
    /// <summary>
    /// PasswordAdapter constructor
    /// </summary>
    /// <param name="coreObject">CoreObject</param>
    public PasswordAdapter(ICoreObject coreObject)
    {
      // Kept for every later lookup; Enable and FormulateConnectionString dereference it without a
      // null check.
      this.m_CoreObject = coreObject;

      IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);

      if (propertyContainer != null)
      {
        this.m_OptionsAdap = propertyContainer[ExtendedProperties.DatabaseOptionEnum];
        this.m_WindowsAuthAdap = propertyContainer[ExtendedProperties.WindowsAuth];
        this.m_BlankPwdAdap = propertyContainer[ExtendedProperties.AllowBlankPwd];
        this.m_ConnStrAdap = propertyContainer[ExtendedProperties.ConnectionStr];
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
        return ExtendedProperties.Password;
      }
    }
         
    /// <summary>
    /// Gets and sets the PropertyValue
    /// </summary>
    public override object PropertyValue
    {
      get
      {     
        IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

        if (propertyContainer != null && propertyContainer.Properties != null && propertyContainer.Properties.Contains(ExtendedProperties.ConnectionStr)
         && propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue != null)
        {
          // Get connection string data from propertyContainer
          string connectionData = (propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue).ToString();

          // Assign connectionstring by parsing the data
          SqlConnectionStringBuilder builder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(connectionData);

          if (builder != null)
          {
            // Parsed through SqlConnectionStringBuilder, so an Access "Jet OLEDB:Database
            // Password" key is only returned if SetFieldsOfConnectionString maps it.
            return builder.Password;
          }
        }

        return string.Empty;
      }

      set
      {     
        // The connection string is written before subscribers are told, so a grid reread shows the
        // new password.
        FormulateConnectionString(value);

        if (m_PropertyChanged != null)
        {
          m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true));
        }
      }
    }

    /// <summary>
    /// Gets whether Password needs to be enabled
    /// </summary>
    public override bool Enable
    {
      get
      {
        // Get the ProviderConsumerData from CoreObject
        ProviderConsumerData = (m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData))) as IDatabaseProviderConsumerData;
        
        if (ProviderConsumerData != null)
        {
          //// Windows authentication or blank password disables Password
          if (ProviderConsumerData.WindowsAuthentication || ProviderConsumerData.AllowBlankPwd)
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
    /// Set the Connection string with updated Password
    /// </summary>
    /// <param name="newValue">Property value</param>
    private void FormulateConnectionString(object newValue)
    {
      IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

      if (propertyContainer != null && propertyContainer.Properties != null && propertyContainer.Properties.Contains(ExtendedProperties.ConnectionStr))
      {
        //// Reference to the ConnectionString
        IPropertyAdapter connectionStr = propertyContainer[ExtendedProperties.ConnectionStr];

        if (connectionStr != null && connectionStr.PropertyValue != null)
        {
          //// Get connection string data and parse to assign corresponding values   
          string connectionData = ((connectionStr.PropertyValue).ToString());
          string tempConnectionData = string.Empty;
          // Stays true when no password key is found, and the key is then appended after the loop.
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
                tempConnectionData += strValue + ";";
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
                
                // To get the password token
                if (connecDataValue == "PASSWORD" || connecDataValue == "JET OLEDB:DATABASE PASSWORD")
                {
                  // Every matching key receives the new value, so duplicate password keys all end
                  // up the same.
                  tempConnectionData += connectionDataValue + "=" + (newValue.ToString()).Trim() + ";";
                  isOld = false;
                }
                else
                {
                  tempConnectionData += connectionDataValue + "=" + (nameValue[1]).Trim() + ";";
                }
              }
            }
          }

          // An empty new password is never appended as a fresh key, so clearing a password that
          // was never stored leaves the string unchanged.
          if (isOld && !string.IsNullOrEmpty(newValue.ToString()))
          {
            if (m_OptionsAdap != null && m_OptionsAdap.PropertyValue != null && (DatabaseOptions)m_OptionsAdap.PropertyValue == DatabaseOptions.MSAccess)
            {
              // Appends to the rebuilt string. Example: "Data Source=a.mdb" with "pw" becomes
              // "Data Source=a.mdb;Jet OLEDB:Database Password=pw;".
              tempConnectionData = tempConnectionData + "Jet OLEDB:Database Password" + "=" + newValue + ";";
            }
            else
            {
              tempConnectionData = tempConnectionData + "Password" + "=" + newValue + ";";
            }
          }

          // This write raises the connection string adapter's PropertyChanged, which this class
          // also subscribes to, so the handler runs again from inside the setter.
          propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue = tempConnectionData;
        }
      }
    }

    /// <summary>
    /// Event triggers when WindowsAuthentication/BlankPassword/Options value changed
    /// </summary>
    /// <param name="sender">Object invokes the event</param>
    /// <param name="e">Event Args</param>
    private void PasswordEmpty_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
    {
      // Both adapters must be non-null here; the cast gives false when the value is null.
      if (Convert.ToBoolean(m_WindowsAuthAdap.PropertyValue, CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)) || Convert.ToBoolean(m_BlankPwdAdap.PropertyValue, CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)))
      {
        // Writing an empty password through the setter removes it from the connection string and
        // notifies subscribers. It also changes the connection string, which raises this handler
        // again; because the password is then already empty, the string stays the same.
        PropertyValue = string.Empty;
      }

      // Raised only while a subscriber is attached.
      if (m_PropertyChanged != null)
      {
        m_PropertyChanged(sender, new PropertyAdapterUpdateEventArgs(true));
      }
    }
    #endregion
  }
}
