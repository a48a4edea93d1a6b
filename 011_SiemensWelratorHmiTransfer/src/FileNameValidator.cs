using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;

namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Validates a file name for its length and for invalid characters.
    /// </summary>
    public class FileNameValidator : IValidator
    {
        /// <summary>
        /// The maximum allowed length of a file name.
        /// </summary>
        private const int s_ValidLength = 128;

        /// <summary>
        /// The characters which are not allowed in a file name.
        /// </summary>
        private List<char> m_invalidChars = new List<char>() { '#', '%', '\\', ':', ']', '[', '.', '/', '$', '"', '*' };

        /// <summary>
        /// Validates the specified input.
        /// </summary>
        /// <param name="input">The file name to validate.</param>
        /// <returns>The result of the validation.</returns>
        public ValidationResult Validate(string input)
        {
            // Length is checked first. A null name fails here, so the character check below never
            // receives null. A 128-character name passes and a 129-character name fails.
            ValidationResult result = this.IsValidLength(input, s_ValidLength);
            if (result.ValidationResultType == ValidationResultType.Failed)
            {
                return result;
            }

            result = this.CheckInvalidCharacters(input);
            return result;
        }

        /// <summary>
        /// Checks whether the input does not exceed the given length.
        /// </summary>
        /// <param name="input">The file name to check.</param>
        /// <param name="length">The maximum length.</param>
        /// <returns>The result of the validation.</returns>
        private ValidationResult IsValidLength(string input, int? length)
        {
            // A null limit means no length check. Validate always passes 128.
            if (!length.HasValue || (input != null && input.Length <= length))
            {
                return new ValidationResult(ValidationResultType.Succeed);
            }

            ValidationResult result = new ValidationResult(ValidationResultType.Failed);
            // The limit is inserted into the message text, for example "128".
            result.ErrorMessage = MultilingualTextFactory.CreateResourceBased("Validation_LengthNotAllowed", typeof(Resources.Resources), (MultilingualText)length.ToString());
            return result;
        }

        /// <summary>
        /// Checks whether the input contains invalid characters.
        /// </summary>
        /// <param name="input">The file name to check.</param>
        /// <returns>The result of the validation.</returns>
        private ValidationResult CheckInvalidCharacters(string input)
        {
            // The dot is in the invalid set, so a name with an extension such as "panel.bak"
            // fails. An empty name passes both checks.
            if (!input.Any(chars => this.m_invalidChars.Any(characters => characters == chars)))
            {
                return new ValidationResult(ValidationResultType.Succeed);
            }

            return new ValidationResult(ValidationResultType.Failed)
            {
                ErrorMessage = MultilingualTextFactory.CreateResourceBased("Validation_InvalidCharacter", typeof(Resources.Resources))
            };
        }
    }
}
