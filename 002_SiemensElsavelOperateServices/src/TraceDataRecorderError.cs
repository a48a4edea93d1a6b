namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// Datastructure for the transmission of an tracedataerror.
	/// </summary>
    public class TraceDataRecorderError
    {
        /// <summary>
        /// The errorcode from the Tripleserver
        /// </summary>
        public int ErrorNo;
        /// <summary>
        /// A errormessage. Identical to GetLastErrorString.
        /// </summary>
        public string Message;
    }
}
