using System;

/// <summary>
///Enumeration for the debug message
/// </summary>
/// 
public enum mEDD_TraceType
{
	//Generic Information Messages.
	EDD_TRACE_USER = 1,
	//Error output.
	EDD_TRACE_ERROR = 2,
	//Recoverable error output.
	EDD_TRACE_WARNING = 4,
	//Output of the values sent over the transports.
	EDD_TRACE_COMMUNICATION = 8,
	//Debug messages to get further details: values of parameters.
	EDD_TRACE_DETAILS = 16,
	//Activity of native EDD API (indicates when device tables are loaded, compiled or removed).
	EDD_TRACE_EDD = 32,
	//Activity of Object Database API (indicates access to devices).
	EDD_TRACE_OM = 64,
}
