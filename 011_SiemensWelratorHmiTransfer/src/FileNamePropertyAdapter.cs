/*
 * Property adapter for an editable file-name field that runs a file-name check on top of the base
 * validator adapter.
 */
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;
using System.Globalization;
using Siemens.Automation.FrameApplication.PropertyAdapters;

namespace Siemens.Welrator.Hmi.Transfer
{
    internal class FileNamePropertyAdapter : ValidatorPropertyAdapterBase
    {
        #region Private Fields

        /// <summary>
        /// Backing field for FileNameValidator; null until first use.
        /// </summary>
        private IValidator m_fileNameValidatory;

        #endregion Private Fields

        #region Public Constructors

        public FileNamePropertyAdapter(IMaintenanceData propertyOwner, string propertyName, string propertyValue, bool readOnly = false) : base(propertyOwner, propertyName, propertyValue, readOnly)
        {

        }

        #endregion Public Constructors

        #region Private Properties

        /// <summary>
        /// Creates one FileNameValidator on first access and reuses it afterwards.
        /// </summary>
        private IValidator FileNameValidator
        {
            get
            {
                return m_fileNameValidatory ?? (m_fileNameValidatory = new FileNameValidator());
            }
        }

        #endregion Private Properties

        #region Public Methods

        public override bool ValidateValue(object inputValue, ITypeDescriptorContext typeContext, CultureInfo cultureInfo, IErrorInfo errorInfo)
        {
            if (base.ValidateValue(inputValue, typeContext, cultureInfo, errorInfo))
            {
                return false;
            }
            var fileName = inputValue.ToString();
            // Reset to NoError first so that an earlier failure does not linger once the new name
            // passes.
            errorInfo.ErrorState = ErrorState.NoError;

            var validationResult = this.FileNameValidator.Validate(fileName);
            // A failed check reports the validator's message with ErrorWithoutPropertyRollback,
            // which keeps the entered text while flagging it; the method still returns true in
            // both outcomes.
            if (validationResult.ValidationResultType == ValidationResultType.Failed)
            {
                errorInfo.ErrorDescription = validationResult.ErrMessageStr;
                errorInfo.ErrorState = ErrorState.ErrorWithoutPropertyRollback;
                return true;
            }
            return true;
        }
        #endregion Public Methods
    }
}
