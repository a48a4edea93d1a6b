using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.FrameApplication.DataBinding;
using System.ComponentModel;
using System.Globalization;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The adapter for a file path property.
    /// </summary>
    internal class FilePathPropertyAdapter : ValidatorPropertyAdapterBase
    {
        /// <summary>
        /// The validator for pop up dialogs.
        /// </summary>
        private DirectoryExistsValidator directoryExistsValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="FilePathPropertyAdapter" /> class.
        /// </summary>
        /// <param name="propertyOwner">The property owner.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="readOnly">if set to<c>true</c> [read only].</param>
        public FilePathPropertyAdapter(IMaintenanceData propertyOwner,
            string propertyName, string propertyValue, bool readOnly = false)
            : base(propertyOwner, propertyName, propertyValue, readOnly)
        {
        }

        /// <summary>
        /// Gets the directory exists validator.
        /// </summary>
        /// <value>The directory exists validator.</value>
        private DirectoryExistsValidator DirectoryExistsValidator
        {
            get
            {
                // The validator is created on first use and then reused for every later validation
                // of this adapter.
                return this.directoryExistsValidator ?? (this.directoryExistsValidator = new DirectoryExistsValidator());
            }
        }

        /// <summary>
        /// Validates the specified input value.
        /// </summary>
        /// <param name="inputValue">The value to validate.</param>
        /// <param name="typeContext">An <see cref="T:System.ComponentModel.ITypeDescriptorContext" /> that provides context information.</param>
        /// <param name="cultureInfo">Globalization-preferences of the user.</param>
        /// <param name="errorInfo">The information about error.</param>
        /// <returns>
        /// 	<c>true</c> if the value is valid; otherwise, <c>false</c>.
        /// </returns>
        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            // A true result from the base means the value is empty (an error is already set) or no
            // error info was given. In both cases this adapter ends validation with false and
            // never runs the directory check.
            if (base.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo))
            {
                return false;
            }

            // The directory check runs only for a non-empty value when error info is present. Its
            // result is passed on only if it set the error state to Error.
            var ret = DirectoryExistsValidator.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
            if (errorInfo.ErrorState == ErrorState.Error)
            {
                return ret;
            }

            // A false from the directory validator that did not set the Error state still counts
            // as valid here.
            return true;
        }
    }
}
