/*
 * Turns SlCap error enumeration values into fixed English description strings, for use in messages
 * or logs. The single static method getErrorText keeps no state and needs no setup, so it can be
 * called at any point without creating anything first. It tests the given value against one
 * enumeration member after another and returns the literal text of the first match. Any value that
 * no branch matches reaches a final formatted message carrying the numeric code in hexadecimal, so
 * the result is never null.
 */
namespace TelriVio
{
	/// <summary>
	/// Contains only a static method and no fields, so an instance holds nothing; callers use
	/// getErrorText through the class name.
	/// </summary>
	public class SlCapHelper
	{
		#region Public Members

		#region Methods
		/// <summary>
		/// Get Error Message.
		/// </summary>
		/// <param name="eError">Error id</param>
		/// <returns>Error Description string</returns>
		public static string getErrorText(SlCapErrorEnum eError)
		{
			#region OK and State Ok
			// The lookup is a linear chain of equality tests. The first branch whose enum member
			// equals eError returns, and no later branch is examined. If two enum names ever share
			// one numeric value, the earlier branch decides the text. Codes near the end, such as
			// the internal ones, are reached only after every earlier test has failed. Several
			// distinct codes map to identical text, so the returned string is not a unique key;
			// callers that must tell codes apart should keep the enum value itself.
			if (SlCapErrorEnum.SL_CAP_ERROR_NONE == eError)
			{
				// This one code stands for both success and an affirmative reply, so the text
				// names both; the negative reply has its own code, SL_CAP_ERROR_ANSWER_NO, a few
				// branches below.
				return "No error occured, yes-answer to a question";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_STATE_OK == eError)
			{
				// A second success state, described as used inside the SlCap implementation, so it
				// is grouped with NONE under the OK region.
				return "SlCapImpl internal used secondary Ok";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_STATE_PROCESSING == eError)
			{
				// Listed among the OK states: it reports work still running, so callers that treat
				// every code other than NONE as a failure would misreport it.
				return "Processing is in progress";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_STATE_RETRY == eError)
			{
				// Also filed under the OK states; the text tells the caller that repeating the
				// same request may succeed.
				return "Processing may be successful in case of an retry";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ANSWER_NO == eError)
			{
				// Last branch of the first if/else chain covering the success and answer states;
				// an unmatched value continues to the separate chain below.
				return "No-answer to a question";
			}
			#endregion
			#region State not Ok
			// A new if chain starts here instead of an else if continuing the one above. Every
			// branch above returns, so the effect is the same: control only gets here when none of
			// the OK states matched. The unset state is filed alone under the not-OK region before
			// the error branches.
			if (SlCapErrorEnum.SL_CAP_ERROR_STATE_UNKNOWN == eError)
			{
				return "Error not set";
			}
			#endregion
			#region Errors
			else if (SlCapErrorEnum.SL_CAP_ERROR == eError)
			{
				// Generic failure with no further detail; every more specific code follows it in
				// the chain.
				return "An error occurred";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_WRONG_STATE == eError)
			{
				return "SlCapCBImpl/SlCapNamespace object currently in use";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NUMBER_OF_ARGUMENTS == eError)
			{
				return "Number of Arguments not valid";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_COMMON_GROUP_FAILURE == eError)
			{
				// Begins a run of grouping failures: this one blames other variables of the same
				// group rather than the variable being reported.
				return "A grouping was not possible because of errors of other variables in this group";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNIMPLEMENTED == eError)
			{
				return "A part of the requested service is not (yet) implemented";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_IN_USE == eError)
			{
				return "Resource already in use (e.g. /Plc/Messages, ...)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_PARTICIPANT == eError)
			{
				// The three 'together'-group codes from here on each name a different property
				// that must agree across the group: participant, target and priority.
				return "The variables of a 'together'-group are located at different MPI/Profibus participants";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_TARGET == eError)
			{
				return "The variables of a 'together'-group are located at different targets";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_PRIORITY == eError)
			{
				return "The variables of a 'together'-group have inconsistent priority flags";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_BUBCYCLIC == eError)
			{
				// Tied to one variable's SL_CAP_FLAG_FORCE_BUB_CYCLIC flag, not to a group
				// mismatch like the codes before it.
				return "A variable has the SL_CAP_FLAG_FORCE_BUB_CYCLIC set, but the BUB-Cyclic protocol is not usable";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_GROUPING == eError)
			{
				return "Protocol does not allow grouping";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_PDU_SIZE == eError)
			{
				// Concerns a whole group exceeding one pdu; the case of a single item too big for
				// a pdu has its own code, SL_CAP_ERROR_ITEM_TO_BIG, further down.
				return "Group does not fit into a single pdu";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ILLEGAL_FLAGS == eError)
			{
				// Covers undefined or illegal flags on their own; flags that contradict each other
				// have separate codes such as SL_CAP_ERROR_FLAG_INVALID_COMBINATION and
				// SL_CAP_ERROR_MIXED_FLAGS.
				return "The modifier uFlags are undefined or illeagal";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TIMEOUT == eError)
			{
				// The timeout here is one the client specified; timeouts at the SCP levels have
				// their own codes in later regions.
				return "A client specified timeout expired";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ORDER_TYPE == eError)
			{
				return "The requested type of the order (e.g. read or advise) ist not available";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TYPE_CONVERSION == eError)
			{
				// Conversion impossible; the next code differs in that conversion would work but
				// lose significant precision.
				return "No data type conversion was possible";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TYPE_CONVERSION_LOST_DATA == eError)
			{
				return "Significant data precision wold be lost in conversion";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE == eError)
			{
				return "Variablename not known by cap";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TELEGRAM_GARBLED == eError)
			{
				// Covers two situations in one code: a garbled pdu, or delivered data whose type
				// does not match the expected one.
				return "A garbled pdu was received or type of delivered data does not correspond to expected type (nsp out of date?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CORBA_EXCEPTION == eError)
			{
				return "A CORBA exception occured";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ARGUMENT_FAULT == eError)
			{
				return "Argument faulty (e.g. memory fault during access)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_MULTI == eError)
			{
				// Set when a multi call collects different errors, so the individual codes must
				// come from elsewhere; contrast SL_CAP_ERROR_EMPTY_MULTI and
				// SL_CAP_ERROR_MIXED_FLAGS below.
				return "During a multiXXX call different errors occurred";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_TYPE == eError)
			{
				return "Writing a local variable with incompatible types";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NOT_ACTIVATED == eError)
			{
				return "E.g. can not unadvise because not advising";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_SERVER == eError)
			{
				// Server name lookup failure; a server path that is known but malformed maps to
				// SL_CAP_ERROR_INVALID_SERVER_PATH instead.
				return "Server name is not known";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_DATA_NOT_MATCH == eError)
			{
				return "Provided data size not consistent to needed data count";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TEMPORARY_RESOURCE == eError)
			{
				// Marked as temporary, in line with SL_CAP_ERROR_STATE_RETRY where a repeat may
				// help.
				return "A temporary ressource problem was detected";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_SERVER_PATH == eError)
			{
				return "Server pathname is not correct";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_CAPSERVICE == eError)
			{
				return "SlCapImpl instance not existing or not correct";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_CALLBACK == eError)
			{
				return "SlCapCBImpl/SlQCapHandle not valid";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_NAMESPACE == eError)
			{
				// Unknown pathname; a namespace that exists but is not mapped has the separate
				// code SL_CAP_ERROR_NAMESPACE_NOT_MAPPED.
				return "Pathname is not known";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_COMMAND == eError)
			{
				return "Command is not known";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CAN_NOT_OPEN_FILE == eError)
			{
				// The file codes are split by step: opening, writing and reading each have their
				// own code, and closing has two.
				return "Cant open file";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_MEMORY == eError)
			{
				return "A heap allocation failed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CAN_NOT_WRITE_FILE == eError)
			{
				return "Could not write to file";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CAN_NOT_READ_FILE == eError)
			{
				return "Could not read from file";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ITEM_TO_BIG == eError)
			{
				return "A single item does not fit into pdu";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CALLBACK_INVALID == eError)
			{
				// About the state of the callback object; an invalid callback handle has the
				// separate code SL_CAP_ERROR_INVALID_CALLBACK above.
				return "Wrong state of the callback object (e.g. The operation may have terminated)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CONNECTION_PROBLEM == eError)
			{
				return "Server connection is broken or was broken";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NOT_SUPPORTED == eError)
			{
				return "An index of a variable specification is not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACTIVITY_INVALID == eError)
			{
				// Covers activities that ended, are missing or have not started; a cancelled
				// activity gets the next code instead.
				return "The refenced activity has already terminated, is missing or not yet started";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACTIVITY_CANCELLED == eError)
			{
				return "The refenced activity was cancelled";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_PREMATURE_EOF == eError)
			{
				// The pipe codes start here: reaching eof early and overlapping writePipe calls
				// are reported apart.
				return "Pipe transfer reached already eof";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ALREADY_TRANSFERING == eError)
			{
				return "Multiple writePipe calls at the same time";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_DLL_MISSING == eError)
			{
				return "S7DOS Dll missing, S7DOS installation corrupted";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_MATCHING_ROUTING == eError)
			{
				return "When the wait arrived at the server, there was no corresponding activity working";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_EMPTY_MULTI == eError)
			{
				// A multi-order with nothing in it; inconsistent flags inside a non-empty
				// multi-order give the next code.
				return "The multiOrder had no variables or commands";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_MIXED_FLAGS == eError)
			{
				return "The variables of a multi-order have inconsistent flags (e.g. SL_CAP_FLAG_DECOUPLE, SL_CAP_FLAG_SEQUENTIALIZE_CALLBACKS, SL_CAP_FLAG_DONT_USE_REPLY_THREAD, SL_CAP_FLAG_USE_REPLY_THREAD)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_PREMATURE_EOF_SKIPSERVICE == eError)
			{
				// Eof during skipping; skipping on piped transfers is refused outright by the
				// following code.
				return "Eof occured during set skipping";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SKIP_ON_PIPE_NOT_SUPPORTED == eError)
			{
				return "Skipping not supported on piped transfers";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_DOMAIN_PATH_TOO_LONG == eError)
			{
				return "Domain path too long";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_OPEN_DPRL4BUFFER == eError)
			{
				return "open_DprL4Buffer call failed (e.g. cp not running, mpi stack not started, ncu not running)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_WRITE_DPRL4BUFFER == eError)
			{
				return "write_DprL4Buffer call failed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CAN_NOT_CLOSE_FILE == eError)
			{
				// Its text is identical to that of SL_CAP_ERROR_CLOSE_FILE further down, so the
				// string alone cannot say which of the two was raised.
				return "Error when closing a file (possibly no space on disk)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NC_CREATEFILE == eError)
			{
				return "Argument data type not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NC_NO_FILE == eError)
			{
				// An upload without the NCK header; a file holding only the NC header has the
				// later code SL_CAP_ERROR_PREMATURE_EOF_WRITING_FILE.
				return "The uploaded file lacks the NCK-header";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NOT_IMPLEMENTED == eError)
			{
				// Distinct from SL_CAP_ERROR_UNIMPLEMENTED near the top, which has its own text;
				// both enum values need their own branch.
				return "The requested funtionality or an argument is not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SHUTDOWN == eError)
			{
				// Shutdown of the SlCap client; shutdown of the server has the separate code
				// SL_CAP_ERROR_SERVERSHUTDOWN.
				return "The SlCap client is shutting down, all pending orders are cancelled";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_FATAL == eError)
			{
				return "The SlCap client is shutting down, all pending orders are cancelled";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_DATA == eError)
			{
				return "There is no data array";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CLOSE_FILE == eError)
			{
				return "Error when closing a file (possibly no space on disk)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_VARIABLE_DATA_TYPE_MISMATCH == eError)
			{
				return "The parameter datatype and data datatype is different";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CYCLIC_SERVICES == eError)
			{
				// A group may use cyclic reading or cyclic services, and the text states that both
				// together are refused.
				return "You have to decide, wheter you want cyclic reading or cyclic services within a single group. Both is not possible.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_PDUSUMMARY == eError)
			{
				return "a unexpected response pdu was received";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_FLAG_INVALID_COMBINATION == eError)
			{
				// Used when two flags contradict each other, as in the example pair quoted in the
				// text.
				return "contradictory uFlags detected (e.g. SL_CAP_FLAG_FORCE_DEVICE and SL_CAP_FLAG_FORCE_CACHE)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INCOMPATIBLE_SLFLAGS == eError)
			{
				return "lineaccess incompatible with operation uFlags";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SERVERSHUTDOWN == eError)
			{
				return "The SlCap server is shutting down, all pending orders are cancelled";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ILLEGAL_FP == eError)
			{
				// Raised when floating point data is NaN, infinite or not normalized, per the
				// text.
				return "Al least one of the floatingpoint data is a NaN, is inifite or is not normalized";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_MAP_FAILED == eError)
			{
				return "It was not possible to map a file into memory";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_DELETE_VAR == eError)
			{
				return "The advised variable was deleted.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NAMESPACE_NOT_MAPPED == eError)
			{
				return "The referenced namespace is not mapped.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_ADDRESS == eError)
			{
				return "The referenced address was intermediately deleted.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_READ == eError)
			{
				return "It was not possible to read in an acx dictionary";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_KEY_FAILURE == eError)
			{
				return "It was not possible to read in an acx dictionary";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NAMESPACE_READOUT == eError)
			{
				// Namespace codes follow: this one covers the time while the namespace file is
				// being reacquired, the next one the deletion of the last reference.
				return "The namespace is currently reacquiring the namespace file";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NAMESPACE_DELETED == eError)
			{
				return "The last reference to a namespace was deleted";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NOCONNECTION == eError)
			{
				return "No transport connection existing";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_AMBIGUITY == eError)
			{
				return "Ambiguity detected (e.g. a drive is not clearly related to a nck)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_NCK == eError)
			{
				return "At the machine of the drive exists no nck";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_BLOCK_SIGNALS == eError)
			{
				// Platform specific: the text requires the signals used by SlCap to be blocked in
				// all threads under linux.
				return "SlCap uses signals, which must be blocked in all threads under linux";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_REPLY_THREAD_COLLISION == eError)
			{
				// Begins a family of flag collisions inside one order; decoupling, sequentialize
				// and single-callback flags each get their own code below.
				return "The flags SL_CAP_FLAG_DONT_USE_REPLY_THREAD and SL_CAP_FLAG_USE_REPLY_THREAD collide";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_RATE_VIOLATION == eError)
			{
				// Rejects a zero update rate; a cycle time of 0 is refused by its own code,
				// SL_CAP_ERROR_NO_NULL_CYCLETIME.
				return "There is no way to deliver all data changes, a zero update rate is not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_OUT_OF_RANGE == eError)
			{
				return "An argument or index exceeds the supported range";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TOKEN_NOT_SUPPORTED == eError)
			{
				return "Communication protocol not supported (Token)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CONNECTION_BROKEN == eError)
			{
				return "Protocol sequence was aborted by the remote station";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_MIXED_ALONE == eError)
			{
				// Mixing is refused within a group: this code for the alone flag, the next for the
				// early-callback flag.
				return "Its not possible to have variables with and without alone-flag in the same group.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_MIXED_EARLY == eError)
			{
				return "Its not possible to have variables with and without early-callback-flag in the same group.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_NULL_CYCLETIME == eError)
			{
				return "A cycletime of 0 is (currently) not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_RATE_INCOMPATIBLE == eError)
			{
				return "Grouped variables have different update rate";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CYCLIC_SERVICE_NOT_AVAILIABLE == eError)
			{
				return "There is no cyclic service available.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_DECOUPLE_FLAG_COLLISION == eError)
			{
				return "There are different decoupling flags in one order";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SEQUENTIALIZE_FLAG_COLLISION == eError)
			{
				return "There are different sequentialize flagsin one order";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SINGLE_CALLBACK_FLAG_COLLISION == eError)
			{
				return "There are different SL_CAP_FLAG_SINGLE_CALLBACK flags in one order";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SUBADDRESS == eError)
			{
				return "The subaddress specification is wrong";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_SEND == eError)
			{
				return "A SCP send() call got an error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_FORBIDDEN_CACHE_KEY == eError)
			{
				// The character '^' is refused in a cache key here and in a variable name prefix
				// in the next branch.
				return "The cache key contains the invalid character '^'.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_FORBIDDEN_PREFIX == eError)
			{
				return "The variable name prefix contains the invalid character '^'.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_MACHINESWITCH == eError)
			{
				// Machine switching codes follow: an activated switch, a locked switch and an
				// invalid unlock handle are reported apart.
				return "A machine switch was activated.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_NO_NETINFO == eError)
			{
				// Points the user at mmc.ini and netnames.ini, the files the text names as its
				// source.
				return "Can not evaluate mmc.ini/netnames.ini, please check the corresponding files.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SWITCH_LOCKED == eError)
			{
				return "Switching to another server/machine is locked.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_SWITCH_HANDLE == eError)
			{
				return "Invalid handle to unlock switching to another server/machine.";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_PREMATURE_EOF_WRITING_FILE == eError)
			{
				// Last branch of the main error region; the text explains that a file holding only
				// the NC header counts as empty.
				return "Could not read from file, because file is empty (NC-Header only).";
			}
			#endregion
			#region Errors SCP SCP/ControlPanel
			else if (SlCapErrorEnum.SL_CAP_ERROR_LIFESIGN_VIOLATION == eError)
			{
				// Opens the region for SCP and control panel errors, mostly lifesign, shared
				// memory and layout checks between COS and CP.
				return "COS/CP life sign out of order";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CALV_INTERNAL == eError)
			{
				return "CALV internal problem (version?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CALV_SHM_CLOSED == eError)
			{
				return "CALV shared memory closed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CAN_NOT_ACCESS_SHARED_MEMORY == eError)
			{
				return "Cant access the COS/CP shared memory";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INVALID_PROFILE == eError)
			{
				return "The sytax of a profile specification is unknown/faulty";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_CONNECT_TIMEOUT == eError)
			{
				return "Connect timeout (Control warmstart?, CP started?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_COS_LIFESIGN_VIOLATED == eError)
			{
				return "COS/CP interupted connection by lifesign";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_CP_NOT_REACTING == eError)
			{
				return "COS/CP do not react";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_COS_MAJOR_MINOR_VIOLATION == eError)
			{
				// Two compatibility checks: a different dual port RAM layout here, a different
				// byte order in the next branch.
				return "COS/CP have different layout (different dual port RAM layout)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_COS_MAGIC_VIOLATION == eError)
			{
				return "COS/CP have different magic (different byte order)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_MMCLIB == eError)
			{
				return "CALV internal problem (version?)";
			}
			#endregion
			#region Errors Acx
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_CANNOT_OPEN_FILE == eError)
			{
				// Opens the Acxreader region; texts marked as internal problem point at the reader
				// itself rather than at the file being read.
				return "Acxreader couldnt open file";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_FILE_ACCESS == eError)
			{
				return "Acxreader error on file access";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_ALREADY_WORKING == eError)
			{
				return "Acxreader already working (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_NO_FS == eError)
			{
				return "Acxreader got no filesystem (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_NO_HANDLER == eError)
			{
				return "Acxreader got no content handler (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_WRONG_ACXTYPE == eError)
			{
				return "Acxreader got wrong file type";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_UNKNOWN_DATATYPE == eError)
			{
				// The texts marked as version problem suggest a mismatch between reader and file
				// versions rather than a damaged file.
				return "Acxreader detected unknown datatype (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_NO_CHECKSUM == eError)
			{
				return "Acxreader misses a required checksum algorithm (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_UNEXPECTED_CALL == eError)
			{
				return "Acxreader got unexpected call (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_INVALID_UINT == eError)
			{
				return "Acxreader detected invalid uint length (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_INVALID_INT == eError)
			{
				return "Acxreader detected invalid int length (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_INVALID_FLOAT == eError)
			{
				return "Acxreader detected invalid float length (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_TOO_MANY_ROOT_TAGS == eError)
			{
				// Root tag checks: too many root tags here and none at all in
				// SL_CAP_ERROR_ACX_NO_ROOT_TAG.
				return "Acxreader detected too many root tags";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_INVALID_EMPTYTAG == eError)
			{
				return "Acxreader detected an invalid emptytag";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_INVALID_VERSION == eError)
			{
				return "Acxreader detected a problematic version incompatibility";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_CHECKSUM_NOT_EQUAL == eError)
			{
				return "Acxreader detected different checksums";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_UNKNOWN_NAMESPACE == eError)
			{
				return "Acxreader detected an unknown namespace (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_NO_ROOT_TAG == eError)
			{
				return "Acxreader detected no root tag (wrong file type?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_WRONG_DATATYPE == eError)
			{
				return "Acxreader detected an unexpected datatype (version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_PARSE_ERROR == eError)
			{
				return "Acxreader detected a syntax error (wrong file type? version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_BROKEN_ACXDICTIONARY == eError)
			{
				// Same kind of syntax error as the previous branch, but limited to
				// AcxDictionary.acx.
				return "Acxreader detected a syntax error interpreting AcxDictionary.acx (wrong file type? version problem?)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_ACX_CONVERT == eError)
			{
				return "Acxreader detected an error converting ACZ to ACX";
			}
			#endregion
			#region Errors SCP
			else if (SlCapErrorEnum.SL_CAP_ERROR_TCO_OPEN_NO_STATION == eError)
			{
				// Opens the SCP driver region; the TCO_OPEN codes cover failures while opening the
				// driver.
				return "Cant open SCP driver, no remote station active";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TCO_OPEN_HW_NOT_FOUND == eError)
			{
				return "Cant open SCP driver, MPI/Profibus hardware not found";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TCO_OPEN_INVALID_BAUDRATE == eError)
			{
				return "Cant open SCP driver, wrong baudrate";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TCO_OPEN_OTHER == eError)
			{
				return "Cant open SCP driver, wrong baudrate";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_ID8TABLE_FULL == eError)
			{
				// The S7DOS codes start here and report resource, connection and routing failures
				// from that layer.
				return "Out of S7DOS resources";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NO_CONNECTION == eError)
			{
				return "Connection was closed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NOT_FOUND == eError)
			{
				return "Remote station closed connection";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_REMOTE_FAULT == eError)
			{
				return "Remote station not in tokenring";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_REFUSED == eError)
			{
				return "Remote station refused to connect";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_ROUTING_ERROR == eError)
			{
				return "Error on network interconnection";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_INVALID_OPCODE == eError)
			{
				return "opcode of an OSI-Layer 4 transport request (send) is unknown";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_INVALID_DESTINATION == eError)
			{
				return "receiver of an OSI-Layer 4 transport request (send) is unknown";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_INVALID_LENGTH == eError)
			{
				return "length of a OSI-Layer 4 transport request (send) is too large";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_HARDWARE == eError)
			{
				// The five NSP codes from here on share the prefix about errors delivered from
				// NCK/PLC/DRIVE; only the part after the colon differs.
				return "Access error delivered from NCK/PLC/DRIVE: Hardware error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_NOT_ALLOWED == eError)
			{
				return "Access error delivered from NCK/PLC/DRIVE: Not allowed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_ADDRESS == eError)
			{
				return "Access error delivered from NCK/PLC/DRIVE: Faulty address";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_TYPE == eError)
			{
				return "Access error delivered from NCK/PLC/DRIVE: Datatype not supported";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_NO_DATA == eError)
			{
				return "Access error delivered from NCK/PLC/DRIVE: Data do (partly) not exist";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_MSG_SYNTAX == eError)
			{
				// SCP request and core codes follow; those marked as internal problem come from
				// the layer itself rather than the remote station.
				return "Request buffer syntax error (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_CORE == eError)
			{
				return "Out of COS ressources";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_CORE_LINKDOWN == eError)
			{
				return "Connection closed";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_CORE_INVALID_ARG == eError)
			{
				return "COS argument error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_CORE_OUTOFSEQ == eError)
			{
				return "Command sequence error (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_OWNREFUSED == eError)
			{
				// Rejections and networking errors are split by side: own (local) versus partner
				// (remote).
				return "Local rejection";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_PARTNERREFUSED == eError)
			{
				return "Remote rejection";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_OWNERROR == eError)
			{
				return "Locally detected networking error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_PARTNERROR == eError)
			{
				return "Remotely detected networking error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_PROTOCOL == eError)
			{
				return "Protocol error (internal problem!)";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_TIMEOUT == eError)
			{
				// An SCP level timeout, reported as a missing response; client specified timeouts
				// use SL_CAP_ERROR_TIMEOUT.
				return "Missing response";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_DEV == eError)
			{
				return "Device error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_ROUTE == eError)
			{
				return "Routing error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_ADDR == eError)
			{
				return "Own address faulty";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_ADDR2 == eError)
			{
				return "System path error";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_LL == eError)
			{
				// Errors found below the transport, at OSI-Layer-2 or OSI-Layer-3, as the text
				// states.
				return "Error detected at OSI-Layer-2 or OSI-Layer-3";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_SCP_NSP_WITHDRAW == eError)
			{
				return "Withdraw occurred";
			}
			#endregion
			#region Errors Generic SCP
			else if (SlCapErrorEnum.SL_CAP_ERROR_CONSTRUCT == eError)
			{
				// Opens the generic SCP region with three codes on pdu construction, sub address
				// type and local order type.
				return "not impl. pdu construction";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_COMM_TYPE_UNKNOWN == eError)
			{
				return "unknown VariableSubAddressType";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_WRONG_ORDER_LOCAL == eError)
			{
				return "unsupported order type for local data";
			}

			#endregion
			#region Errors Internal
			else if (SlCapErrorEnum.SL_CAP_ERROR_SLCAP_INTERNAL == eError)
			{
				// Opens the internal region; these texts describe SlCap internals and give the
				// user little to act on.
				return "internally used error mark";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_OSINL4_TIMEOUT == eError)
			{
				return "timeout problem at SCP-transport level";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_IO_FAILED == eError)
			{
				return "cant send receives";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_INTERNAL == eError)
			{
				// The generic internal code; more specific internal cases such as
				// SL_CAP_ERROR_KNOCK follow it.
				return "internal problem";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_KNOCK == eError)
			{
				return "error during knocking on plc's door";
			}
			else if (SlCapErrorEnum.SL_CAP_ERROR_TEMPORAR_THREAD_FATAL == eError)
			{
				// Last matched branch; any value not listed anywhere in the chain reaches the
				// fallback below.
				return "internally used for temprary fatal";
			}
			#endregion
			// Fallback for unlisted values: the enum is cast to int and printed with the X format.
			// For example 255 becomes "Unknown SlCap error: 0xFF", and a negative value such as -1
			// prints as its two's complement, "0xFFFFFFFF".
			return string.Format("Unknown SlCap error: 0x{0:X}", (int)eError);
		}
		#endregion

		#endregion
	}
}
