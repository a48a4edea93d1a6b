using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.FrameApplication.DataBinding;
using Siemens.Automation.Basics.DataBinding;
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The adapter for a file path property.
    /// </summary>
    internal class RestoreFilePathPropertyAdapter : ValidatorPropertyAdapterBase
    {
        /// <summary>
        /// The validator for pop up dialogs.
        /// </summary>
        private FilePathExistsValidator filePathExistsValidator;

        /// <summary>
        /// Initializes a new instance of the <see cref="RestoreFilePathPropertyAdapter" /> class.
        /// </summary>
        /// <param name="propertyOwner">The property owner.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="readOnly">if set to<c>true</c> [read only].</param>
        public RestoreFilePathPropertyAdapter(IMaintenanceData propertyOwner,
            string propertyName, string propertyValue, bool readOnly = false)
            : base(propertyOwner, propertyName, propertyValue, readOnly)
        {
        }

        /// <summary>
        /// Gets the file path exists validator.
        /// </summary>
        /// <value>The file path exists validator.</value>
        private FilePathExistsValidator FilePathExistsValidator
        {
            get
            {
                // The validator is created on first use and then reused for every later validation
                // of this adapter.
                return this.filePathExistsValidator ?? (this.filePathExistsValidator = new FilePathExistsValidator());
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
            // Unlike the backup path adapter, this skips the base empty-value check entirely.
            // Empty and null input are judged only by the file-exists validator.
            return FilePathExistsValidator.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo);
        }
    }
}
