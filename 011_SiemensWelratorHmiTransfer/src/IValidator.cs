namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Interface for Validation
    /// </summary>
    public interface IValidator
    {
        /// <summary>
        /// Validates the input string
        /// </summary>
        /// <param name="input">String which should be validated</param>
        /// <returns>Validation result</returns>
        ValidationResult Validate(string input);
    }
}
