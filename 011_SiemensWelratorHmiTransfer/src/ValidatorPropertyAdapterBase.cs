using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Transfer.Resources;
using System.ComponentModel;
using System.Globalization;
using System;
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The base for every validator adapter in this file.
    /// </summary>
    internal class ValidatorPropertyAdapterBase : StringPropertyAdapter, IPropertyValidateValue
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidatorPropertyAdapterBase" /> class.
        /// </summary>
        /// <param name="propertyOwner">The property owner.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="readOnly">if set to<c>true</c> [read only].</param>
        protected ValidatorPropertyAdapterBase(IMaintenanceData propertyOwner,
            string propertyName, string propertyValue, bool readOnly = false)
            : base(propertyOwner, propertyName, propertyValue, readOnly)
        {
        }

        /// <summary>
        /// Gets a value indicating whether this instance is enable.
        /// </summary>
        /// <value><c>true</c> if the adapter is true; otherwise, <c>false</c>.</value>
        public override bool Enable
        {
            // Every validator adapter reports itself as not enabled, overriding the true from the
            // string adapter.
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Gets the custom service implementation for the specified type.
        /// </summary>
        /// <param name="serviceType">The custom service type.</param>
        /// <returns>A pointer to the service implementation or null.</returns>
        public override object GetService(Type serviceType)
        {
            // Handing itself out under this service type is how the framework finds the validation
            // for the property.
            if (serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }

            return base.GetService(serviceType);
        }

        /// <summary>
        /// Validates the specified input value.
        /// </summary>
        /// <param name="inputValue">The value to validate.</param>
        /// <param name="typeContext">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides context information.</param>
        /// <param name="cultureInfo">Globalization-preferences of the user.</param>
        /// <param name="errorInfo">The information about error.</param>
        /// <returns>
        /// 	<c>true</c> if the value is empty and an error was set or no error info is given; otherwise, <c>false</c>.
        /// </returns>
        public virtual bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // Without error info there is nowhere to report a problem. The value is treated as
            // valid without being checked.
            if (errorInfo == null)
            {
                return true;
            }

            // Only a non-empty string passes. A non-string input counts as empty, because the "as"
            // cast yields null.
            if (!string.IsNullOrEmpty(inputValue as string))
            {
                return false;
            }

            // The return value means "empty and reported": "" or null returns true with the error
            // set, while "C:\\backup" returns false with error info left untouched.
            errorInfo.ErrorState = ErrorState.Error;
            errorInfo.ErrorDescription = MultilingualTextFactory.CreateResourceBased("Validation_Empty_Filed", typeof(Resources.Resources)).ToString(CultureInfo.CurrentUICulture);

            return true;
        }
    }
}
