namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// The struct error holds the returned error values of the program invocation system service
	/// </summary>
	public struct error 
	{
		/// <summary>
		/// The error code paired with its text.
		/// </summary>
		public int              number;
		public string           message;
	}
}
