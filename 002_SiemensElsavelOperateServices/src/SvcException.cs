#region Using directives

using System;
using System.Runtime.Serialization;

#endregion

namespace Siemens.Elsavel.Operate.Services
{
	/// <summary>
	/// The exception that is thrown when the Siemens.Elsavel.Operate.Services.TraceDataRecorder is in busy state. 
	/// </summary>
	[Serializable()]
	public class TraceDataRecorderException : Exception
	{
        #region Private members

        /// <summary>
        /// Set only by the three-argument constructor and by deserialization; an exception built
        /// from a message alone reports 0.
        /// </summary>
        private int _errorNumber;
        #endregion

        #region constructors
        /// <summary>
		/// Initializes a new instance of the TraceDataRecorderException class.
		/// </summary>
		/// <param name="message"> The message that describes the error. </param>
        public TraceDataRecorderException(string message)
            : base(message)
		{
		}

		/// <summary>
        /// Initializes a new instance of the TraceDataRecorderException class with a specified error 
        /// message, a specified error number and a specified reference to the inner exception that is 
        /// the cause of this exception.
		/// </summary>
		/// <param name="message"> The message that describes the error. </param>
		/// <param name="errorNo"> The Tripleserver error no.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or 
        /// a null reference if no inner exception is specified.</param>
        public TraceDataRecorderException(string message, int errorNo, Exception innerException)
            : base (message, innerException)
		{
            // The inner exception is stored by the base class. Only this number is kept here, so
            // GetObjectData and the serialization constructor must use the same "ErrorNumber" key
            // or the number is lost when the exception is serialized.
            _errorNumber = errorNo;
		}

        #region Serialization and Compare support
        /// <summary>
        /// Get the Tripleserver error number of this exception.
        /// </summary>
        public int ErrorNumber
        {
            get
            {
                // Read-only. The value cannot change after construction or deserialization.
                return _errorNumber;
            }
        }

        /// <summary>
        /// Sets the Siemens.Elsavel.Operate.Services.TraceDataRecorderException with
        /// information about the Tripleserver error code and additional exception information
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Check if Null Object 
            if (info == null)
                throw new ArgumentNullException("info == null");

            // Save Object	
            info.AddValue("ErrorNumber", ErrorNumber);
            // Call base method
            base.GetObjectData(info, context);
        }
        /// <summary>
        /// Constructor for serialization / deserialization of 
        /// Siemens.Elsavel.Operate.Services.TraceDataRecorderException objects.
        /// </summary>
        protected TraceDataRecorderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Get Errornumber of object
            _errorNumber = info.GetInt32("ErrorNumber");
        }
        #endregion
        #endregion
    }


    /// <summary>
    /// The exception that is thrown when the Siemens.Elsavel.Operate.Services.TripRecorder has got an exception. 
    /// </summary>
    [Serializable()]
    public class TripRecorderException : Exception
    {
        #region Private members

        /// <summary>
        /// Stays 0 unless the three-argument constructor or deserialization sets it. GetObjectData
        /// always writes it, including that 0.
        /// </summary>
        private int _errorNumber;
        #endregion

        #region constructors
        /// <summary>
        /// Initializes a new instance of the TripRecorderException class.
        /// </summary>
        /// <param name="message"> The message that describes the error. </param>
        public TripRecorderException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the TripRecorderException class with a specified error 
        /// message, a specified error number and a specified reference to the inner exception that is 
        /// the cause of this exception.
        /// </summary>
        /// <param name="message"> The message that describes the error. </param>
        /// <param name="errorNo"> The Tripleserver error no.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or 
        /// a null reference if no inner exception is specified.</param>
        public TripRecorderException(string message, int errorNo, Exception innerException)
            : base(message, innerException)
        {
            // Message and inner exception go to the base class. This field is the only extra
            // state, and it is written and read back under the "ErrorNumber" key.
            _errorNumber = errorNo;
        }

        #region Serialization and Compare support
        /// <summary>
        /// Get the Tripleserver error number of this exception.
        /// </summary>
        public int ErrorNumber
        {
            get
            {
                // Fixed once the exception is built. There is no setter.
                return _errorNumber;
            }
        }

        /// <summary>
        /// Sets the Siemens.Elsavel.Operate.Services.TripRecorderException with
        /// information about the Tripleserver error code and additional exception information
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Check if Null Object 
            if (info == null)
                throw new ArgumentNullException("info == null");

            // Save Object	
            info.AddValue("ErrorNumber", ErrorNumber);
            // Call base method
            base.GetObjectData(info, context);
        }
        /// <summary>
        /// Constructor for serialization / deserialization of 
        /// Siemens.Elsavel.Operate.Services.TripRecorderException objects.
        /// </summary>
        protected TripRecorderException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Get Errornumber of object
            _errorNumber = info.GetInt32("ErrorNumber");
        }
        #endregion
        #endregion
    }


	/// <summary>
	/// The exception that is thrown when the Siemens.Elsavel.Operate.Services.TripRecorder is in busy state. 
	/// </summary>
	[Serializable()]
	public class TripRecorderBusyException : Exception
	{

        #region constructors
		/// <summary>
		/// Initializes a new instance of the TripRecorderBusyException class.
		/// </summary>
		/// <param name="message"> The message that describes the error. </param>
        public TripRecorderBusyException(string message)
            : base(message)
		{
		}
		#region Serialization and Compare support

		/// <summary>
		/// Constructor for serialization / deserialization of 
        /// Siemens.Elsavel.Operate.Services.TripRecorderBusyExceptionobjects.
		/// </summary>
		protected TripRecorderBusyException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
		}
		#endregion
		#endregion
	}

    /// <summary>
	/// The exception that is thrown when the Siemens.Elsavel.Operate.Services.AstSvc has got an exception. 
	/// </summary>
	[Serializable()]
	public class AstSvcException : Exception
	{
		#region Private members

		/// <summary>
		/// Defaults to 0 for exceptions created with a message only.
		/// </summary>
		private int _errorNumber;
		#endregion

        #region constructors
        /// <summary>
		/// Initializes a new instance of the AstSvcException class.
		/// </summary>
		/// <param name="message"> The message that describes the error. </param>
        public AstSvcException(string message)
            : base(message)
		{
		}

		/// <summary>
        /// Initializes a new instance of the AstSvcException class with a specified error 
        /// message, a specified error number and a specified reference to the inner exception that is 
        /// the cause of this exception.
		/// </summary>
		/// <param name="message"> The message that describes the error. </param>
		/// <param name="errorNo"> The Tripleserver error no.</param>
		/// <param name="innerException">The exception that is the cause of the current exception, or 
        /// a null reference if no inner exception is specified.</param>
        public AstSvcException(string message, int errorNo, Exception innerException)
            : base (message, innerException)
		{
			// The number travels with the exception through serialization under the "ErrorNumber"
			// key. Renaming the key on one side alone makes GetInt32 fail when the exception is
			// deserialized.
			_errorNumber = errorNo;
		}
		#region Serialization and Compare support
		/// <summary>
		/// Get the Tripleserver error number of this exception.
		/// </summary>
		public int ErrorNumber
		{
			get
			{
				// Read-only after construction.
				return _errorNumber;
			}
		}

		/// <summary>
        /// Sets the Siemens.Elsavel.Operate.Services.AstSvcException with
		/// information about the Tripleserver error code and additional exception information
		/// </summary>
		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Check if Null Object 
			if(info == null)
				throw new ArgumentNullException("info == null");

			// Save Object	
			info.AddValue ("ErrorNumber", ErrorNumber);
			// Call base method
			base.GetObjectData (info, context);
		}
		/// <summary>
		/// Constructor for serialization / deserialization of 
        /// Siemens.Elsavel.Operate.Services.AstSvcException objects.
		/// </summary>
		protected AstSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
		{
			// Get Errornumber of object
			_errorNumber = info.GetInt32 ("ErrorNumber");
		}
		#endregion
		#endregion
	}

    /// <summary>
    /// The exception that is thrown when the various tool management methods
    /// have got an exception. 
    /// </summary>
    [Serializable()]
    public class ToolMngmntSvcException : Exception
    {
        #region Private members

        /// <summary>
        /// Holds the Tripleserver error number. It is 0 when only a message was passed.
        /// </summary>
        private int _errorNumber;
        #endregion 

        #region constructors
        /// <summary>
        /// Initializes a new instance of the 
        /// Siemens.Elsavel.Operate.Services.ToolMngmntSvcException class.
        /// </summary>
        /// <param name="message"> The message that describes the error. </param>
        public ToolMngmntSvcException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Initializes a new instance of the 
        /// Siemens.Elsavel.Operate.Services.ToolMngmntSvcException class with
        /// a specified error message, a specified error number and a specified reference 
        /// to the inner exception that is the cause of this exception.
        /// </summary>
        /// <param name="message"> The message that describes the error. </param>
        /// <param name="errorNo"> The Tripleserver error no.</param>
        /// <param name="innerException">The exception that is the cause of the current exception, or 
        /// a null reference if no inner exception is specified.</param>
        public ToolMngmntSvcException(string message, int errorNo, Exception innerException)
            : base(message, innerException)
        {
            // Kept alongside the base message and inner exception. It is serialized and restored
            // under the same "ErrorNumber" key as the other service exceptions.
            _errorNumber = errorNo;
        }
        #region Serialization and Compare support
        /// <summary>
        /// Get the Tripleserver error number of this exception.
        /// </summary>
        public int ErrorNumber
        {
            get
            {
                // No setter. The number is fixed when the exception is created or deserialized.
                return _errorNumber;
            }
        }

        /// <summary>
        /// Sets the Siemens.Elsavel.Operate.Services.ToolMngmntSvcException with
        /// information about the Tripleserver error code and additional exception information
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Check if Null Object 
            if (info == null)
                throw new ArgumentNullException("info == null");

            // Save Object	
            info.AddValue("ErrorNumber", ErrorNumber);
            // Call base method
            base.GetObjectData(info, context);
        }
        /// <summary>
        /// Constructor for serialization / deserialization of 
        /// Siemens.Elsavel.Operate.Services.ToolMngmntSvcException objects.
        /// </summary>
        protected ToolMngmntSvcException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Get Errornumber of object
            _errorNumber = info.GetInt32("ErrorNumber");
        }
        #endregion
        #endregion
    }
}
