#region
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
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
  /// All databinding and UI interaction occurring with respect to [Database]<br />
  /// </summary>
  internal class DatabaseAdapter : BaseConnectionString
  {
    #region private member variables
    /// <summary>
    /// Core object containing property container
    /// </summary>
    private ICoreObject m_CoreObject = null;

    /// <summary>
    /// Connection string property adapter to update[Database] MID
    /// </summary>
    private IPropertyAdapter m_ConnStrAdap;

    /// <summary>
    /// List of databases offered by the type editor
    /// </summary>
    private string[] m_DbList;

    /// <summary>
    /// Subscribers of the PropertyChanged event
    /// </summary>
    private event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
    #endregion

    #region Constructor
    /// <summary>
    /// DatabaseAdapter constructor
    /// </summary>        
    public DatabaseAdapter(ICoreObject coreObject)
    {
      // Kept so later reads of the property container and attribute set go to this same core
      // object; nothing here checks it for null, so PropertyValue and FormulateConnectionString
      // rely on a non-null core object.
      this.m_CoreObject = coreObject;

      //// Get the Property Container of the Core Object
      IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(coreObject);

      //// check whether property container is not null       
      if (propertyContainer != null)
      {
        // Stays null when no container is found, which makes the event accessors skip the
        // connection string subscription and makes FormulateConnectionString fail on use.
        m_ConnStrAdap = propertyContainer[ExtendedProperties.ConnectionStr];
      }

      // Get the ProviderConsumerData from CoreObject
      if (this.m_CoreObject != null && this.m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData), false) != null)
      {
        // ProviderConsumerData is read once here and never refreshed by this adapter, so Enable,
        // TypeEditor and GetService all see the database type as it was at construction.
        this.ProviderConsumerData = this.m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData)) as IDatabaseProviderConsumerData;
      }        
    }
     #endregion

    #region Public event and Properties
    /// <summary>
    /// Event fires when PropertyValue changed
    /// </summary>
    public override event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
    {
      add
      {
        // Each add attaches another copy of the same handler, so one connection string change
        // raises m_PropertyChanged once per add call.
        if (m_ConnStrAdap != null)
        {
          m_ConnStrAdap.PropertyChanged += new EventHandler<PropertyAdapterUpdateEventArgs>(ConnectionString_PropertyChanged);
        }

        // Skips a delegate that is already subscribed, so the same grid handler is not invoked
        // twice for one change.
        if (m_PropertyChanged == null || (m_PropertyChanged.GetInvocationList() != null && !m_PropertyChanged.GetInvocationList().Contains(value)))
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

        if (m_ConnStrAdap != null)
        {
          // Removing a freshly created delegate still matches, because delegate equality compares
          // the target and the method.
          m_ConnStrAdap.PropertyChanged -= new EventHandler<PropertyAdapterUpdateEventArgs>(ConnectionString_PropertyChanged);
        }
      }
    }

    /// <summary>
    /// Returns PropertyName
    /// </summary>
    public override string PropertyName
    {
      get
      {
        return ExtendedProperties.Database;
      }
    }

    /// <summary>
    /// Returns PropertyValue of particular DatabaseName
    /// </summary>
    public override object PropertyValue
    {
      get
      {                
        IPropertyContainer propertyContainer = CommonHelper.SingletonInstance.RetrievePropertyContainer(m_CoreObject);

        if (propertyContainer != null && propertyContainer.Properties.Contains(ExtendedProperties.ConnectionStr)
          && propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue != null)
        {
          // Get connection string data from propertyContainer
          string connectionData = (propertyContainer[ExtendedProperties.ConnectionStr].PropertyValue).ToString();

          // Assign connectionstring by parsing the data
          SqlConnectionStringBuilder builder = ServerConnectionManager.SingletonInstance.SetFieldsOfConnectionString(connectionData);

          // Microsoft Access keeps the file path in Data Source, so the cell shows that; every
          // other type shows Initial Catalog.
          if (ProviderConsumerData != null && ProviderConsumerData.DatabaseEnum == DatabaseOptions.MSAccess)
          {
            if (builder != null)
            {
              return builder.DataSource;
            }
          }
          else
          {
            if (builder != null)
            {
              return builder.InitialCatalog;
            }
          }
        }

        // Returned when there is no container, no connection string property, a null value or a
        // null builder, so the grid never receives null.
        return string.Empty;
      }

      set
      {             
         // Writes the connection string first so subscribers that read PropertyValue afterwards
         // see the new database.
         FormulateConnectionString(value);

         if (m_PropertyChanged != null)
         {
           m_PropertyChanged(this, new PropertyAdapterUpdateEventArgs(true));
         }          
      }
    }

    /// <summary>
    /// Gets whether the Property is enabled
    /// </summary>        
    public override bool Enable
    {
      get
      {
        //// Based on selected DatabaseOptions returns whether Database is enabled
        if (ProviderConsumerData != null && ProviderConsumerData.DatabaseEnum == DatabaseOptions.Oracle)
        {
          // Oracle gets no editable database cell; every other type, including an unknown one,
          // stays enabled.
          return false;
        }

        return true;
      }
    }

    /// <summary>
    /// Returns the type editor instance used by the MemberGridControl
    /// </summary>
    public override object TypeEditor
    {
      get
      {
        if (ProviderConsumerData != null)
        {
          DatabaseOptions database = ProviderConsumerData.DatabaseEnum;
          string connectionString = ProviderConsumerData.ConnectionStr;

          // Access uses a file path, so no database list is offered and null is returned, leaving
          // the cell as free text.
          if (database != DatabaseOptions.MSAccess)
          {
            try
            {
              // Fetches the list again each time the editor is requested, so the choices follow
              // the current connection string.
              m_DbList = ServerConnectionManager.SingletonInstance.DatabaseList(database, connectionString);
            }
            catch (IdbcsException)
            {
              // On a lookup failure the editor still opens, offering only one empty choice instead
              // of surfacing the error.
              m_DbList = new string[] { string.Empty };
            }

            return new DatabaseTypeEditor(m_DbList);
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Gets the service of the given type.
    /// </summary>
    /// <param name="serviceType">Service Type.</param>
    /// <returns>Interface Object as per the serviceType.</returns>
    public override object GetService(Type serviceType)
    {
      // Validation is offered only for Access file paths; for every other type the base class
      // decides.
      if (serviceType == typeof(IPropertyValidateValue))
      {
        // Querying this service means that there the property needs to be validated
        // Validation is needed only for Microsoft Access
        // Hence need to check whether dbOption is Microsoft Access in which case we return the BaseConnectionString implementation
        if (ProviderConsumerData != null && ProviderConsumerData.DatabaseEnum == DatabaseOptions.MSAccess)
        {
          return this;
        }
      }  

      return base.GetService(serviceType);
    }

    /// <summary>
    /// Validates the corresponding property inputValue
    /// </summary>
    /// <param name="inputValue">Input value corresponding to the data of this member grid control</param>
    /// <param name="typeContext">ITypeDescriptorContext interface provides a window with the ability to browse and select from a hierarchy of
    /// contextual information without leaving the Properties window</param>
    /// <param name="cultureInfo">The CultureInfo class provided culture-specific information</param>
    /// <param name="errorInfo">Error information</param>
    /// <returns>true on success, otherwise false</returns>
    public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
    {
      
      string value = Convert.ToString(inputValue, CommonConstants.FormatProviderCultureInfo);

      // An empty or null value counts as valid and is never handed to Path.GetFullPath.
      if (!string.IsNullOrEmpty(value))
      {
        try
        {
          // Passing the passed value as it is invalid charecters (:, /, ', ", ^ |) are throwing exception
          //Path.GetFullPath(strPath) validation will cover most of the cases
          Path.GetFullPath(value);
        }
        catch (Exception ex)
        {
          // Catch all exceptions that can be thrown as a part of validation.
          if (ex is IOException || ex is ArgumentException || ex is NotSupportedException || ex is SecurityException)
          {
            errorInfo.ErrorState = ErrorState.Invalid;
            errorInfo.ErrorDescription = ex.Message;
            // Only these four exception types mark the value invalid; any other exception is
            // rethrown to the caller.
            return false;
          }

          // Do not catch any non-validation grant specific exceptions. 
          throw;
        }
      }

      errorInfo.ErrorState = ErrorState.Valid;
      return true;
    }
    #endregion

    #region private methods
    /// <summary>
    /// Set the Connection string with updated database
    /// </summary>
    /// <param name="value">Property value</param>
    private void FormulateConnectionString(object value)
    {
      // A null value leaves the connection string unchanged, though the setter still raises
      // PropertyChanged.
      if (value != null)
      {
        // The data is save as connection string. So while retreiving, parse the connection string and retreive the values
        string connectionStrData = (m_ConnStrAdap.PropertyValue).ToString();

        StringBuilder tempConnectionData = new StringBuilder();

        //// Parse the connection string.
        foreach (string strvalue in connectionStrData.Split(';'))
        {
          // Skips blank segments, such as the one after a trailing ';'.
          if (!string.IsNullOrWhiteSpace(strvalue))
          {
            // A segment with no '=', such as the rest of a value that itself contains ';', is
            // kept as it is.
            if (strvalue.IndexOf("=") < 0)
            {
              tempConnectionData.Append(strvalue + ";");
              continue;
            }

            // Split the connection string to retrieve data individually
            string[] nameValue = new string[2];
            nameValue[0] = strvalue.Substring(0, strvalue.IndexOf("="));
            nameValue[1] = strvalue.Substring(strvalue.IndexOf("=") + 1);

            // Always true because the array is created with two elements, so every non-empty
            // segment is rebuilt.
            if (nameValue.Length == 2)
            {
              // Manage to assign each of the values to the string individually
              string connectionDataValue = (nameValue[0]).Trim();

              // Keys are compared with a fixed culture so the match does not depend on the user's
              // locale; the original spelling of the key is written back unchanged.
              switch (connectionDataValue.ToUpper(CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo)))
              {
                case "INITIAL CATALOG": 
                case "DATABASE":                                        
                  // Example: "Data Source=srv;Initial Catalog=old;" with value "new" becomes "Data
                  // Source=srv;Initial Catalog=new;". If no catalog key exists, none is added.
                  tempConnectionData.AppendFormat(
                      CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo),
                      "{0}{1}{2}{3}",
                      connectionDataValue, "=", value.ToString().Trim(), ";");

                  break;
                case "DATA SOURCE":
                  // For Access the new value is the file path, which lives in Data Source; for
                  // other types Data Source holds the server name and is copied unchanged.
                  if (ProviderConsumerData != null && ProviderConsumerData.DatabaseEnum == DatabaseOptions.MSAccess)
                  {
                    tempConnectionData.AppendFormat(
                        CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo),
                        "{0}{1}{2}{3}",
                        connectionDataValue, "=", value.ToString().Trim(), ";");
                  }
                  else
                  {
                    tempConnectionData.AppendFormat(
                        CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo),
                        "{0}{1}{2}{3}",
                        connectionDataValue, "=", nameValue[1].Trim(), ";");
                  }

                  break;
                default:
                  tempConnectionData.AppendFormat(
                      CultureInfo.CreateSpecificCulture(CommonConstants.EnusCultureInfo),
                      "{0}{1}{2}{3}",
                      connectionDataValue, "=", nameValue[1].Trim(), ";");
                  break;
              }
            }
          }
        }

        // Assign connectionstring by updating the data
        m_ConnStrAdap.PropertyValue = 
            ServerConnectionManager.SingletonInstance.SetConnectionString
            (((m_CoreObject.GetAttributeSet(typeof(IDatabaseProviderConsumerData))) as IDatabaseProviderConsumerData).DatabaseEnum, tempConnectionData.ToString());
      }
    }

    /// <summary>
    /// ConnectionStr_PropertyChanged event using to get the updated value
    /// </summary>
    /// <param name="sender">Object invokes the event</param>
    /// <param name="e">Database Mid Object</param>
    private void ConnectionString_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
    {
      // Raises only when a subscriber is stored, since the connection string subscription can
      // outlive the last subscriber.
      EventHandler<PropertyAdapterUpdateEventArgs> handler = m_PropertyChanged;
      if (handler != null)
      {
        handler(sender, new PropertyAdapterUpdateEventArgs(true));
      }
    }       
    #endregion
  } 
}
