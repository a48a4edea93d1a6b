/*
 * Holds an error description and its error state as plain read/write properties, meeting the
 * data-binding IErrorInfo contract; each value is stored as assigned, with no checks, and read
 * back unchanged.
 */
namespace Siemens.Welrator.Hmi.Transfer
{
    /// <summary>
    /// Error information with description and state
    /// </summary>
    public class ErrorInfo : Siemens.Automation.Basics.DataBinding.IErrorInfo
    {
        #region private members

        string m_ErrorDescription;
        Siemens.Automation.Basics.DataBinding.ErrorState m_ErrorState;

        #endregion

        public string ErrorDescription
        {
            get { return m_ErrorDescription; }
            set { m_ErrorDescription = value; }
        }

        public Siemens.Automation.Basics.DataBinding.ErrorState ErrorState
        {
            get { return m_ErrorState; }
            set { m_ErrorState = value; }
        }
    }
}
