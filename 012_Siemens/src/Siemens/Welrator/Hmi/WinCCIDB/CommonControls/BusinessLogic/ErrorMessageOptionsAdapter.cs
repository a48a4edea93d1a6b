/*
 * Exposes the error message handling setting as a string property that the property framework can
 * show and edit. Reading fetches the IErrorMessage attribute set from the core object and returns
 * the value's text. Writing parses the incoming text into ErrorMessageOptions and stores it under
 * a different key, ErrorMessageOption, through the core object's property container. The grid
 * choices come from a type converter holding two fixed strings. GetService hands out this object
 * as the validator, and that validator accepts every value. ErrorMessageOptionsExtender creates
 * one adapter for its core object and publishes it under PropertyName.
 */
using System;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Properties;
using Siemens.Automation.CommonServices.TypeValidation;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.CommonCommands;
using Siemens.Automation.ObjectFrame.ModelType;
using Siemens.Automation.ObjectFrame.ModelService;
using Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData;
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.UI.Controls;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.BusinessLogic
{
    /// <summary>
    /// ErrorMessageOptionsAdapter
    /// </summary>
    internal class ErrorMessageOptionsAdapter : IPropertyAdapter, IServiceProvider, IPropertyValidateValue
    {
        /// <summary>
        /// Key the setter writes through the property container. It differs from PropertyName,
        /// which is only the name the extender uses to list and look up this adapter.
        /// </summary>
        private const string ErrorMessageOption = "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessage.ErrorMessageHandling";
        /// <summary>
        /// May be null; then the getter returns null and the setter does nothing.
        /// </summary>
        private ICoreObject m_CoreObject;
       
        /// <summary>
        /// ErrorMessageOptionsAdapter constructor
        /// </summary>
        /// <param name="coreObject">coreObject</param>
        public ErrorMessageOptionsAdapter(ICoreObject coreObject)
        {
            m_CoreObject = coreObject;
        }

        #region IPropertyAdapter Members

        /// <summary>
        /// Browsable
        /// </summary>
        public bool Browsable
        {
            get { return true; }
        }

        /// <summary>
        /// Enable
        /// </summary>
        public bool Enable
        {
            get { return true; }
        }

        /// <summary>
        /// PropertyChanged
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>
        /// PropertyName
        /// </summary>
        public string PropertyName
        {
            // ErrorMessageOptionsExtender lists and matches the adapter by this exact string, so
            // changing it changes the lookup key.
            get { return "Siemens.Welrator.Hmi.WinCCIDB.CommonControls.ModelData.IErrorMessageAttributesExt.ErrorMessageHandlingOption"; }
        }

        /// <summary>
        /// PropertyOwner
        /// </summary>
        public object PropertyOwner
        {
            get { return null; }
        }

        /// <summary>
        /// PropertyType
        /// </summary>
        public Type PropertyType
        {
            get { return typeof(string); }
        }

        /// <summary>
        /// PropertyValue
        /// </summary>
        public object PropertyValue
        {
            get
            {
                IErrorMessage errorMessageData = null;
                
                if (m_CoreObject != null)
                {
                    // The as-cast gives null when the set is missing or is not an IErrorMessage,
                    // and the getter then falls through to return null.
                    errorMessageData = m_CoreObject.GetAttributeSet(typeof(IErrorMessage), false) as IErrorMessage;
                    if (errorMessageData != null)
                    {
                        // ToString on the stored value gives the grid text, which matches
                        // PropertyType being string.
                        return errorMessageData.ErrorMessageHandling.ToString();
                        
                    }
                }
                return null;
            }

            set
            {
                if (m_CoreObject != null)
                {
                    // This is a direct cast, so a core object that is not an IServiceProvider
                    // throws InvalidCastException here.
                    IServiceProvider serviceProvider = (IServiceProvider)m_CoreObject;

                    IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                    if (propertyContainer != null)
                    {
                        // The value is turned into text with the en-US culture, and the
                        // case-sensitive Enum.Parse maps that name or number into
                        // ErrorMessageOptions. Unknown text throws ArgumentException, because
                        // ValidateValue lets every input through.
                        propertyContainer[ErrorMessageOption].PropertyValue = Enum.Parse(typeof(ErrorMessageOptions), Convert.ToString(value, CultureInfo.CreateSpecificCulture("en-US")));
                    }
                }
            }
        }

        /// <summary>
        /// ReadOnly
        /// </summary>
        public bool ReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// SetValueWithoutCommand
        /// </summary>
        /// <param name="value">value</param>
        public void SetValueWithoutCommand(object value)
        {

        }

        /// <summary>
        /// TypeConverter
        /// </summary>
        public TypeConverter TypeConverter
        {
            
            get { 
                // These strings are offered in the grid and come back through the setter, so each
                // must parse as an ErrorMessageOptions name. Every get builds a new converter.
                string[] options = { "ErrorMessage", "ChangeAllRows" };
                return new ErrorMessageOptionsTypeConverter(options); }
        }


        /// <summary>
        /// TypeEditor object
        /// </summary>
        public object TypeEditor
        {
            get { return null; }
        }

        #endregion

        #region IServiceProvider Members

        /// <summary>
        /// GetService
        /// </summary>
        /// <param name="serviceType">serviceType</param>
        /// <returns>object</returns>
        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IPropertyValidateValue))
            {
                // Only the validator service is served; every other service type gets null.
                return this;
            }


            return null;
        }

        #endregion

        #region IPropertyValidateValue Members

        /// <summary>
        /// ValidateValue
        /// </summary>
        /// <param name="inputValue">inputValue</param>
        /// <param name="typeContext">typeContext</param>
        /// <param name="cultureInfo">cultureInfo</param>
        /// <param name="errorInfo">errorInfo</param>
        /// <returns>bool</returns>
        public bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Accepts any input, whatever the context or culture, and writes nothing to errorInfo.
            return true;
        }

        #endregion
    }
}
