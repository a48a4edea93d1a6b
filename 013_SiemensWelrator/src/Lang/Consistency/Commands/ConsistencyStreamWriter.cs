using System;
using System.IO;
using System.Reflection;

namespace Siemens.Welrator.Lang.Consistency.Commands
{
    /// <summary>
    /// If the file cannot be created for lack of access rights, every write is dropped without an
    /// error.
    /// </summary>
    internal class ConsistencyStreamWriter : IConsistencyStreamWriter
    {
        private StreamWriter m_StreamWriter;
        private bool m_Closed;
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="projectPath">Project path with file name.</param>
        /// <param name="repair">Repair flag.</param>
        public ConsistencyStreamWriter(string projectPath, bool repair)
        {
            m_StreamWriter = null;
            try
            {
                // Only UnauthorizedAccessException is caught. Other IO errors propagate to the
                // caller.
                m_StreamWriter = CreateFile(CreateFileName(projectPath, repair ? "SPL_check_and_repair" : "SPL_check"));
            }
            catch (UnauthorizedAccessException)
            {
                m_StreamWriter = null;
            }                    

        }
        /// <summary>
        /// Creates the file for feedback.
        /// </summary>
        /// <param name="fileName">File name.</param>
        /// <returns>StreamWriter object.</returns>
        public StreamWriter CreateFile(string fileName)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }
            return new StreamWriter(fileName);
        }
        /// <summary>
        /// Writes a text message in the feedback file.
        /// </summary>
        /// <param name="text">The message to be logged.</param>
        public void WriteText(string text)
        {
            if (text == null)
            {
                throw new ArgumentNullException("text");
            }
            // '@' serves as the line separator, so a literal '@' can never appear in the file.
            text = text.Replace("@", Environment.NewLine);
            if (m_StreamWriter != null)
            {
                m_StreamWriter.WriteLine(text);
            }
        }

        /// <summary>
        /// Close the feedback file.
        /// </summary>
        public void Close()
        {
            // m_Closed keeps Close and Dispose safe to call more than once.
            if (!m_Closed)
            {
                try
                {
                    if (m_StreamWriter != null)
                    {
                        m_StreamWriter.Close();
                    }
                }
                finally
                {
                    // Resetting in finally leaves the writer closed even if Close throws.
                    m_StreamWriter = null;
                    m_Closed = true;
                }
            }
        }

        /// <summary>
        /// Disposes an instance of the ConsistencyStreamWriter class by closing the member stream writer object.
        /// </summary>
        public void Dispose()
        {
            Close();
        }
       
        /// <summary>
        /// Create a filename to store the feedback messages. Messages are written in the same director as the project.
        /// </summary>
        /// <param name="projectPath">Project path with file extension.</param>
        /// <param name="operationTitle">Title for operation resulting in this file.</param>
        /// <returns>File name.</returns>
        private string CreateFileName(string projectPath, string operationTitle)
        {
            // The project's directory, so the log sits next to it.
            string projectDir = Path.GetDirectoryName(projectPath);
            // get the version number of this assembly for feedback
            string assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();            
            // to make file name unique, create a name consisting of timestamp and SPL version.
            var timestamp = DateTime.UtcNow;
            return string.Format("{0}_{9}_{1}_{2}-{3,2:D2}-{4,2:D2}_{5,2:D2}_{6,2:D2}_{7,2:D2}_{8,2:D2}.txt",
                                             projectDir, assemblyVersion, timestamp.Year,
                                             timestamp.Month, timestamp.Day, timestamp.Hour, timestamp.Minute, timestamp.Second, timestamp.Millisecond, operationTitle);
        }
    }
}
