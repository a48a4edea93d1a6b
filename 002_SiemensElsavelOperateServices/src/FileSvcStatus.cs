using System.IO;

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary> contains the status of the FileService-operation. </summary>
	public class FileSvcStatus
	{
		private bool  m_bOk;
		private int   m_nErrorNo;
		private string m_sPath;

		public FileSvcStatus()
		{	m_bOk      = false;
			// A new status starts as failed with error number 0, so a caller must set Ok
			// explicitly; Path stays null until assigned.
			m_nErrorNo = 0;
		}

		/// <summary> is true, if the operation has been sucessfull.</summary>
		public bool Ok
		{	get{return m_bOk;}
			set{m_bOk = value;}
		}

		/// <summary> value of the error-no.</summary>
		public int ErrorNo
		{	get{return m_nErrorNo;}
			set{m_nErrorNo = value;}
		}

		/// <summary> path affected by this operation</summary>
		public string Path
		{	get{return m_sPath;}
			// No check is made here; null or empty paths are stored as given.
			set{m_sPath = value;}
		}
	}
}
