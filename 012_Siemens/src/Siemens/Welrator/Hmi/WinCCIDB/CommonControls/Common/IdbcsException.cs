using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Siemens.Welrator.Hmi.WinCCIDB.CommonControls.Common
{
    /// <summary>
    /// IDB common control service exception
    /// </summary>
    [Serializable]
    public class IdbcsException : System.Exception
    {
        #region "Members & Properties"

        /// <summary>
        /// Name of the module which thrown this exception
        /// </summary>
        private string m_ModuleName = String.Empty;

        #endregion

        #region "Constructor"
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serializationInfo">see MSDN for information</param>
        /// <param name="streamingContext">see MSDN for information</param>
        protected IdbcsException(SerializationInfo serializationInfo, StreamingContext streamingContext) : base(serializationInfo, streamingContext)
        {
        }

        /// <summary>
        /// Constructor with error message as parameter
        /// </summary>
        /// <param name="str">Error message as string parameter</param>
        public IdbcsException(string str)
            : base(str)
        {
        }

        /// <summary>
        /// constructor with exception instance as parameter
        /// </summary>
        /// <param name="moduleName">Module name</param>
        /// <param name="ex">Exception</param>
        public IdbcsException(string moduleName, System.Exception ex)
            : base((null == ex) ? string.Empty : ex.Message, ex)
        {
            // A null or empty module name is allowed. Message then leaves out the module part. A
            // null ex gives an empty base message and no inner exception.
            m_ModuleName = moduleName;
        }

        /// <summary>
        /// Initializes a new instance of the IdbcsException class.
        /// </summary>
        public IdbcsException()
        {
        }
        #endregion

        /// <summary>
        /// Gets exception message
        /// </summary>
        public override string Message
        {
            // The prefix is added each time Message is read, so base.Message keeps only the
            // original text.
            get
            {
                // Null and empty are treated alike here. For example, module "Trend" with inner
                // text "Timeout" gives "<label>: Trend: Timeout", and no module gives "<label>:
                // Timeout".
                if (string.IsNullOrEmpty(m_ModuleName))
                {
                    // The label is read from resources on each read, so it follows the UI culture
                    // current at that moment.
                    return Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX + ": " + base.Message;
                }
                else
                {
                    // GetObjectData does not write m_ModuleName, so a deserialized instance has an
                    // empty name and takes the branch above.
                    return Siemens.Welrator.Hmi.WinCCIDB.Common.Resources.COM_Message_ErrorResX + ": " + m_ModuleName + ": " + base.Message;
                }
            }
        }

        /// <summary>
        /// Can be used for serialization explicitly
        /// </summary>
        /// <param name="info">see MSDN for information</param>
        /// <param name="context">see MSDN for information</param>
        [SecurityPermissionAttribute(SecurityAction.Demand,SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // allow base class to contribute to serialization
            base.GetObjectData(info, context);
        }
    }
}
