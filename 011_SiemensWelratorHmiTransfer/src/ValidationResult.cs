using System.Globalization;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// The result of a validation.
    /// </summary>
    public class ValidationResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ValidationResult"/> class.
        /// </summary>
        /// <param name="validationResultType">The type of the result.</param>
        public ValidationResult(ValidationResultType validationResultType)
        {
            this.ValidationResultType = validationResultType;
        }

        /// <summary>
        /// Gets or sets the error message.
        /// </summary>
        public MultilingualText ErrorMessage
        {
            get;
            set;
        }

        /// <summary>
        /// Gets the error message as text in the current UI culture.
        /// </summary>
        public string ErrMessageStr
        {
            get
            {
                // Returns null when no message was set, which is the case for results built as
                // succeeded.
                return this.ErrorMessage?.ToString(CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// Gets or sets the type of the result.
        /// </summary>
        public ValidationResultType ValidationResultType
        {
            get;
            set;
        }
    }
}
