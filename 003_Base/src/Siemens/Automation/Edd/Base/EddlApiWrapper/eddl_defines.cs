using System;
using System.Runtime.InteropServices;

namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{

    /// <summary>
    /// Numbering starts at 1, so a default 0 matches no reference type.
    /// </summary>
    public enum EDDL_OBJECT_REFERENCE_TYPE		/* Values for Object Reference Types */
    {
        DD_REFERENCE_PARENT       = 1,            /* Parent */
        DD_REFERENCE_NEXT         = 2,            /* Next Object in Bin */
        DD_REFERENCE_PREV         = 3,            /* Previous Object in Bin */
        DD_REFERENCE_FIRST        = 4,            /* First in bin */
        DD_REFERENCE_LAST         = 5,            /* Last in bin */
        DD_REFERENCE_CHILD        = 6,            /* Child */
        DD_REFERENCE_ROOT         = 7,            /* The root of the bin */
        DD_REFERENCE_SELF         = 8,            /* Self - no status */
        DD_REFERENCE_NULL         = 9,            /* NULL Reference */
        DD_REFERENCE_MASTER	      = 10,				/* Master device of the physical device refernced */

        DD_REFERENCE_NODE				  = 11,		/* direct access to the TNode's object */
        DD_REFERENCE_NODE_NEXT    = 12,		/* access to the next TNode's object */
        DD_REFERENCE_NODE_PREV    = 13,		/* access to the previous TNode's object */
        DD_REFERENCE_NODE_FIRST   = 14,		/* access to the first TNode's object in a bin */
        DD_REFERENCE_NODE_LAST    = 15,		/* access to the last TNode's object in a bin */
        DD_REFERENCE_ADDRESS      = 16,		/* direct access to the TNode's communication element */
        DD_REFERENCE_ADDRESS_NEXT = 17,		/* access to the next TNode's communication element */
        DD_REFERENCE_ADDRESS_PREV = 18,		/* access to the previous TNode's communication element */
        DD_REFERENCE_ADDRESS_FIRST= 19,		/* access to the first TNode's communication element in a bin */
        DD_REFERENCE_ADDRESS_LAST = 20,		/* access to the last TNode's communication element in a bin */
        DD_REFERENCE_CPU          = 21,				/* CPU */
    };
    /// <summary>
    /// The short base sets a 2-byte size. Changing it changes how the value crosses the native
    /// boundary.
    /// </summary>
    public enum EDDL_ORIENTATION : short	/* Values for Orientation Types */
    {
        DD_ORIENTATION_HORIZONTAL	= 1,		/* Horizontal */
        DD_ORIENTATION_VERTICAL		= 2,		/* Vertical   */
    };
    public enum EDDL_PROTECTION	/* Values for Protection Types */
    {
        DD_PROTECTION_PRIVATE  = 1,           /* Private */
        DD_PROTECTION_PUBLIC   = 2,           /* Public  */
    };
    /// <summary>
    /// There is no member for 0, so default(EDDL_PROTOCOL) is not a named protocol.
    /// </summary>
    public enum EDDL_PROTOCOL	/* Values for Protocol Types */
    {
        DD_PROTOCOL_PROFIBUS_DP = 1,				/* PROFIBUS-DP */
        DD_PROTOCOL_PROFIBUS_PA = 2,				/* PROFIBUS-PA */
        DD_PROTOCOL_PROFINET = 3,						/* PROFINET */
        DD_PROTOCOL_HART = 4,								/* HART */
        DD_PROTOCOL_FF = 5									/* FF */
    };
    /// <summary>
    /// The ushort base sets a 2-byte size for interop. 0 is UNKNOWN_PROFILE, so a default value
    /// reads as unknown.
    /// </summary>
    public enum EDDL_PROFILEID : ushort	/* Values for Profile ID */
    {
        UNKNOWN_PROFILE = 0,					/* Unknown protocoll type */
        PROFIBUS = 1,								/* PROFIBUS */
        HART = 2,										/* HART */
        FF = 3,											/* FF */
        MODBUS = 4,									/* MODBUS */
        HART_BINARY = 5							/* HART_BINARY */
    };
    public enum EDDL_RELATION_TYPE
    {
        DD_RELATION_TYPE_PARENT_COMPONENT		= 1,
        DD_RELATION_TYPE_CHILD_COMPONENT		= 2,
        DD_RELATION_TYPE_SIBLING_COMPONENT		= 3,
        DD_RELATION_TYPE_NEXT_COMPONENT			= 4,
        DD_RELATION_TYPE_PREV_COMPONENT			= 5,
		DD_RELATION_TYPE_SUCCESSOR_CHANGE_COMPONENT	= 6,
        DD_RELATION_TYPE_PREDECESSOR_CHANGE_COMPONENT  = 7
    };
    public enum EDDL_SCALING	/* Values for Scaling Types */
    {
        DD_SCALING_LINEAR       = 1,          /* Linear     */
        DD_SCALING_LOGARITHMIC  = 2           /* Logarithmic     */
    };
    public enum EDDL_TIME_SCALING	/* Values for Time Scaling Types */
    {
        DD_TIMESCALING_SECONDS        = 1,
        DD_TIMESCALING_MINUTES        = 2,
        DD_TIMESCALING_HOURS          = 3
    };
    /// <summary>
    /// The short base sets a 2-byte size. The values fall into groups: data types 1 to 26, display
    /// elements 100 to 105, line types 200 to 203, menu layouts 210 to 212, and time formats 300 to
    /// 301.
    /// </summary>
    public enum EDDL_TYPE : short
    {
        DD_TYPE_INTEGER           = 1,        /* Integer */
        DD_TYPE_UNSIGNED_INTEGER  = 2,        /* Unsigned Integer */
        DD_TYPE_FLOAT             = 3,        /* Float */
        DD_TYPE_DOUBLE			  = 4,
        DD_TYPE_ENUMERATED        = 5,        /* Enumerated */
        DD_TYPE_BIT_ENUMERATED    = 6,        /* Bit Enumerated */
        DD_TYPE_EUC               = 7,        /* EUC (Extended Unsigned Character) */
        DD_TYPE_ASCII             = 8,        /* ASCII / 1 byte code */
        DD_TYPE_PASSWORD          = 9,        /* Unprintable ASCII (within a PASSWORD) */
        DD_TYPE_BITSTRING         = 10,       /* BitString */
        DD_TYPE_VISIBLE           = 11,       /* Visible ASCII / 7 bit code */
        DD_TYPE_OCTET             = 12,       /* Octet string */
        DD_TYPE_INDEX			  = 13,		  /* INDEX type */
        DD_TYPE_DATE_AND_TIME     = 14,       /* historical (pre HART 5) */
        DD_TYPE_TIME              = 15,       /* historical (pre HART 5) */
        DD_TYPE_TIME_VALUE        = 16,       /* historical (pre HART 5) */
        DD_TYPE_DURATION          = 17,       /* historical (pre HART 5) */
        DD_TYPE_BOOLEAN           = 18,       /* used to transfer boolean values for FF internally in FF device handling */
        DD_TYPE_PACKED_ASCII      = 19,       /* used PackedASCII strings */
        DD_TYPE_DATE              = 20,       /* Date */
		DD_TYPE_USER_INTERFACE    = 21,		  /* Choice between Text, Bitmap, Binary and ImageData */
		DD_TYPE_SIPART_DR_LOG     = 22,       /* SIPART DR Data record parameter */ /* was: ParameterContainer */
		DD_TYPE_SIPART_DR_FIX     = 23,       /* SIPART DR Data record parameter */ /* was: ParameterContainer */
		DD_TYPE_SIPART_DR_LIN     = 24,       /* SIPART DR Data record parameter */ /* was: ParameterContainer */

		DD_TYPE_OBJECT_REFERENCE  = 25,		  /* Reference to any EDD/device object */
        DD_TYPE_ITEM_REFERENCE    = 26,       /* Reference of EDD/device object list */

        DD_TYPE_GAUGE             = 100,      /* Gauge */
        DD_TYPE_HORIZONTAL_BAR    = 101,      /* Horizontal Bar */
        DD_TYPE_SCOPE             = 102,      /* Scope */
        DD_TYPE_STRIP             = 103,      /* Strip */
        DD_TYPE_SWEEP             = 104,      /* Sweep */
        DD_TYPE_VERTICAL_BAR      = 105,      /* Vertical Bar */

        DD_LINE_TYPE_XY           = 200,      /* X-Y line chart */
        DD_LINE_TYPE_YT			  = 201,      /* Y-t line chart */
		DD_LINE_TYPE_HORIZONTAL   = 202,      /* horizontal Line */
		DD_LINE_TYPE_VERTICAL     = 203,      /* vertical Line */

        DD_TYPE_MENU_IS_BARVAL      = 210,      /*  menu has one parameter (left side) and one gauge (right side with numerical indication) */
        DD_TYPE_MENU_IS_VERTBAR     = 211,      /*  menu has one parameter (left side) and one vertical bar (right side) */
        DD_TYPE_MENU_IS_OCX         = 212,      /*  menu left side must be kept free, menu right side denotes a dialog drawed by a methode */

		DD_TYPE_TIMET               = 300,      /* TAR/BCD time-oriented measurement values (e.g. Siemens PDM M_TIMET)*/
		DD_TYPE_TIMESPANT           = 301       /* TAR/BCD format time durations(e.g. Siemens PDM M_TIMESPANT)*/
    };
    /// <summary>
    /// The values are not consecutive. UNSIGNED_INTEGER_1 is 0x2009 and UNSIGNED_INTEGER_2 is
    /// 0x2010, so a byte width cannot be computed from the value by arithmetic.
    /// </summary>
    public enum EDDL_TYPES : ushort
    {
        DD_TYPE_NOTHING = 0,
        DD_TYPE_VARIABLE_INTEGER_1 = 0x2001,              /* 1 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_2 = 0x2002,              /* 2 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_3 = 0x2003,              /* 3 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_4 = 0x2004,              /* 4 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_5 = 0x2005,              /* 5 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_6 = 0x2006,              /* 6 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_7 = 0x2007,              /* 7 byte Integer Variable*/
        DD_TYPE_VARIABLE_INTEGER_8 = 0x2008,              /* 8 byte Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_1 = 0x2009,     /* 1 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_2 = 0x2010,     /* 2 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_3 = 0x2011,     /* 3 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_4 = 0x2012,     /* 4 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_5 = 0x2013,     /* 5 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_6 = 0x2014,     /* 6 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_7 = 0x2015,     /* 7 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_UNSIGNED_INTEGER_8 = 0x2016,     /* 8 byte Unsigned Integer Variable*/
        DD_TYPE_VARIABLE_FLOAT = 0x2017,                  /* Float Variable*/
        DD_TYPE_VARIABLE_DOUBLE = 0x2018,                  /* double Variable*/
        DD_TYPE_VARIABLE_ASCII = 0x2019,                  /* ASCII Variable*/
        DD_TYPE_VARIABLE_BOOLEAN = 0x2020,                  /* Boolean Variable*/
        DD_TYPE_VARIABLE_OBJ_REF = 0x2021,                  /* Object Reference Variable*/
        DD_TYPE_VARIABLE_ARRAY = 0x2030,                  /* HART like parameter array */

    };
    public enum EDDL_VERSION
    {
        UNKNOWN_VERSION = 0,
        NO_ENHANCEMENTS = 1,
        ENHANCEMENTS = 2
    };

    /// <summary>
    /// AS_OK and AS_NONE are both 0, so HasFlag with either one is true for every value. Test for
    /// "no flags" with == 0. AS_ALL covers the low 16 bits, 0xffff.
    /// </summary>
    [Flags]
    public enum EDD_ATTRIBUTESTATUS
    {
        AS_OK = 0,		/* flag - OK */
        AS_NONE = 0,		/* flag - OK */
        AS_INVALID = 1,		/* flag - invalid */
        AS_NOTACCEPTED = 2,		/* flag - not accepted */
        AS_NOTSUPPORTED = 4,		/* flag - not supported */
        AS_CHANGED = 8,		/* flag - changed */
        AS_LOADED = 0x10,		/* flag - loaded */
        AS_INITIAL = 0x20,		/* flag - initial (default value) */
        AS_READONLY = 0x40,		/* flag - read only / denied (might be present in offline mode) */
        AS_OTHERERROR = 0x80,		/* flag - any other error (e.g. reading a string with TAR error-initial-string) */
        AS_NOTCONVERTED = 0x100,		/* flag - source data converted to target data type (e.g. signed -32767 to unsigned 0) */
        AS_NOTACTUAL = 0x200,		/* flag - attribute flag set by EDD engine in case of reread variable read earlier, but not yet read again (by EDD or user) (obsolete) */
        AS_NOTTRANSFERED = 0x400,		/* flag - attribute flag set by EDD engine in case of reread variable not read from device, because of ComRel read mode */
        /// <summary>
        /// The gap from 0x400 to 0x4000 leaves bits 0x800 to 0x2000 with no named meaning. AS_ALL
        /// still includes them.
        /// </summary>
        AS_INFORMATION = 0x4000,		/* flag -> information */
        AS_WARNING = 0x8000,		/* flag -> warning */
        AS_ALL = 0xffff			/* flag - all */
    };
    /// <summary>
    /// 0 means valid and every failure is negative, so a "&lt; 0" test catches all failures. These
    /// are distinct codes, not bits.
    /// </summary>
    public enum EDD_ATTRIBUTEVALIDITY
    {
        VA_OK = 0,			/* ok */
        VA_OTHER_ERROR = -1,			/* other error */
        VA_LT_MIN = -2,			/* value is smaller than defined minimum */
        VA_GT_MAX = -3,			/* value is greater than defined maximum */
        VA_TEXT_TOO_LONG = -4,			/* text is out of size limits */
        VA_INVALID_CHAR = -5,			/* text contains invalid letter (according to ISO-8859-1 */
        VA_NO_ISO8859 = -6,			/* string is not an iso8859 string */
        VA_UNKNOWN_VALUE = -7,			/* enum value is not defined */
        VA_DATATYPE_TOO_SMALL = -8,			/* expecting a value too big for used data type (16 Bits) */
        VA_DATATYPE_TOO_BIG = -9			/* expecting a value too small for used data type (16 Bits) */

    };
    /// <summary>
    /// The numbers are a fixed contract with the native engine. Value 6 keeps its slot under an
    /// obsolete name so that later entries do not shift.
    /// </summary>
    public enum EDD_CALLBACK_FUNC
    {
        DD_CB_AUTHOR = 1,
        DD_CB_BUILD_CODE_XML = 2,
        DD_CB_GetDDName = 3,
        DD_CB_CompileError = 4,
        DD_CB_CompileWarning = 5,
        _obsolete_DD_CB_GetIncludePaths = 6,
        DD_CB_GetImportDD = 7,
        DD_CB_GetMthDllNames = 8,
        DD_CB_GetOmObjectFromModel = 9,
        DD_CB_GetOmObjectVisibleOnly = 10,
        DD_CB_GetOmObjectName = 11,
        DD_CB_ObjectIsDerived = 12,
        DD_CB_RemoveOMAttribute = 13,
        DD_CB_READ = 14,
        DD_CB_READ_DEVICE = 15,
        DD_CB_WRITE_DEVICE = 16,
        DD_CB_READ_DISPLAY = 17,
        DD_CB_READ_STATUS = 18,
        DD_CB_READ_STATUS_TEXT = 19,
        DD_CB_WRITE_STATUS = 20,
        DD_CB_SETATTR_DEVICE = 21,
        DD_CB_SETATTR_DISPLAY = 22,
        DD_CB_GetDDRoot = 23,
        DD_CB_GetComponent = 24,
        DD_CB_GetLanguageExt = 25,
        DD_CB_SetFromDisplayValue = 26,
        DD_CB_SetFromDeviceValue = 27,
        DD_CB_GetDisplayValue = 28,
        DD_CB_GetDeviceValue = 29,
        DD_CB_ValidateAttribute = 30,
        DD_CB_GetUnit = 31,
        DD_CB_SetAttrChanged = 32,
        DD_CB_AcknowledgeScheduleObjects = 33,
        DD_CB_ExecuteLoadToPC = 34,
        DD_CB_ExecuteLoadToDevice = 35,
        DD_CB_LockActions = 36,
        DD_CB_UnlockActions = 37,
        DD_CB_GetFCLib = 38,
        DD_CB_GetConnection = 39,
        DD_CB_FCResetHandle = 40,
        DD_CB_Reconnect = 41,
        DD_CB_DldChngAttr = 42,
        DD_CB_CreateScheduleObject = 43,
        DD_CB_DeleteScheduleObject = 44,
        DD_CB_ExecuteDiagnosisRule = 45,
        DD_CB_StartEddDebugger = 46,
        DD_CB_DebuggerMethodEnter = 47,
        DD_CB_DebuggerMethodExit = 48,
        DD_CB_DebuggerLine = 49,
        DD_CB_GetWorkingDir = 50,
        DD_CB_GetRecentValue = 51,		/* 20-AUG-03, TBD 1.5        */
        DD_CB_MethodCache_Init = 52,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_SaveValues = 53,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_SaveValue = 54,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_SaveOnExit = 55,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_SendOnExit = 56,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_SendAllValues = 57,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_DiscardOnExit = 58,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_Exit = 59,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_Abort = 60,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_MethodCache_Lookup = 61,		/* 13-SEP-03, TBD 1.6        */
        DD_CB_GetCompatibilityMode = 62,
        DD_CB_GetPurposeMapping = 63,
        DD_CB_GetCatalogAttribute = 64,		/* 19-MAR-04 CR10 */
        DD_CB_GetCatalogPath = 65,		/* 19-MAR-04 CR10 */
        DD_CB_GetBlockEddObject_By_InstanceNum = 66,		/* 19-MAR-04 CR10 */
        DD_CB_GetBlockInstanceNum = 67,		/* 19-MAR-04 CR10 */
        DD_CB_GetBlockInstanceCount = 68,		/* 19-MAR-04 CR10 */
        DD_CB_GetBlockByObjectIndex = 69,		/* 19-MAR-04 CR10 */
        DD_CB_GetBlockByTAG = 70,		/* 19-MAR-04 CR10 */
        DD_CB_ReadFFIdentInfo = 71,		/* 30-Apr-04 CR16 */
        DD_CB_ReadFFIdentAndBlockInfo = 72,		/* 30-Apr-04 CR16 */
        DD_CB_UnlockOM = 73,		/* 13-May-04 CR31 */
        DD_CB_RelockOM = 74,		/* 13-May-04 CR31 */
        DD_CB_Connect = 75,
        DD_CB_Disconnect = 76,
        DD_CB_PauseCyclicOrders = 77,
        DD_CB_ResumeCyclicOrders = 78,
        DD_CB_DctParser_ResolveMultiLangStr = 79,
    };
    /// <summary>
    /// COMM_ABLE is derived as COMM_NONE + 1, which is 1.
    /// </summary>
    public enum EDD_COMMUNICATION_ABILITY
    {
        COMM_NONE = 0,
        COMM_ABLE = (COMM_NONE + 1)
    };
    public enum EDD_COMMUNICATION_SLAVE_FAMILY
    {
        EDD_COMM_SF_GENERAL = 0,		/* nothing special */
        EDD_COMM_SF_DRIVES = 1,		/* device is a drive */
        EDD_COMM_SF_SWITCHES = 2,		/* device is a switch */
        EDD_COMM_SF_RIO = 3,		/* device is a RIO device */
        EDD_COMM_SF_VALVES = 4,		/* device is a valve */
        EDD_COMM_SF_CONTROLS = 5,		/* device is a controller device */
        EDD_COMM_SF_HMI = 6,		/* device is a human machine interface */
        EDD_COMM_SF_ENCODER = 7,		/* device is an encoder device */
        EDD_COMM_SF_NCRC = 8,		/* device is an NCRC device */
        EDD_COMM_SF_GATEWAY = 9,		/* device is IEC Ethernet Gateway interface */
        EDD_COMM_SF_PLC = 10,		/* device is IEC PLC - added in RDF V5.7 (is filled by EDDL)*/
        EDD_COMM_SF_IDENTSYSTEM = 11,		/* device is ID reader - added in RDF V5.7 (programmer)*/
        EDD_COMM_SF_PA = 12,		/* device is Eddl/PA ; important for Pbus protocol - added in RDF V5.7 (EDDL) */
    };

    public enum EDD_COMPATIBILITY_MODE {
        EDD_LEGACY_MODE = 1,
        EDD_IEC_MODE = 2
    };

    public enum EDD_CONNECTIONMODE /* refers to a device, that is connected to a protocol, not to the protocol itself! */
    {
        MODE_IMPLICIT = 0, /* slave is created by master call (eg for devices on HART protocol) (read foreign Slave)   */
        MODE_EXPLICIT = 1, /* slave needs to be created first (eg for devices on PROFIBUS protocol)   */
    };

    /// <summary>
    /// Field order must match the native record: a count followed by a pointer to that many
    /// handles. On 64-bit, four padding bytes sit after count, so the pointer starts at offset 8.
    /// The struct needs unsafe compilation because of the raw pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct EDD_HOBJECTARRAY
    {
        public int count;
        /// <summary>
        /// Points to count uint handles in memory owned across the native boundary. Read it only
        /// while that memory is valid, and treat count 0 as an empty array.
        /// </summary>
        public unsafe uint* eddHObjects;
    };

    public enum EDD_OBJECT_MODE
    {
        NONE = 0,
        TRANSFER_TRIGGER = 1,
        TRANSFER_FORCE = 2,
    };

    public enum PREP_BREAK
    {
        PREP_NOBREAK = 0,
        PREP_IDENTIFICATION_BREAK = 1,
        PREP_COMPONENT_DESCR_BREAK = 2,
    }

    /// <summary>
    /// The short base sets a 2-byte size. 0 means no redefinition mode is set.
    /// </summary>
    public enum RedefinitionMode : short
    {
        /* list order in MSXML - versions below V5.4 */
        REDEFMODE_NOTSET = 0,
        REDEFMODE_REDEFINE = 1,
        REDEFMODE_DELETE = 2,
        REDEFMODE_ADD = 3
    }

    public enum eEncoding
    {
        encodingUTF8 = 0,
        encodingUTF16 = 1
    }

    #region eddl_interface
// ------------------------------------------------------------------------
    public enum mEDD_ATTRIBUTEITERATIONFLAGS
    {
        EDD_ATTRIBUTE_ITERATION_CHANGED = 0x0001,	/* all complex attributes, which contain changed simple attributes */
        EDD_ATTRIBUTE_ITERATION_NOT_DEFAULT = 0x0002,	/* all complex attributes, which contain not default simple attributes */
        EDD_ATTRIBUTE_ITERATION_OM = 0x0003,	/* all complex attributes, which are stored in the OM */
        EDD_ATTRIBUTE_ITERATION_ALL = 0x00FF	/* all complex attributes */
    };

    /// <summary>
    /// Field order must match the native record. pAttribute is pointer-sized, so on 64-bit
    /// hEddObject starts at offset 8.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_ATTRPOS
    {
        public nint pAttribute;		/* certain attribute */
        public uint hEddObject;		/* edd object handle, which contains the attribute */
        public mEDD_ATTRIBUTEITERATIONFLAGS flags;
    };

    public enum mEDD_COMMUNICATIONSTATE
    {
        EDD_CS_UNKNOWN = 0, /* remove offline state from COAM */
        EDD_CS_NO_CONNECTION = 1,
        EDD_CS_CONNECTION = 2,
        EDD_CS_NO_SLAVE = 3, /* only used for HART protocol */
        EDD_CS_CABLE_BREAK = 4,
        EDD_CS_SYNC_READ = 5,
        EDD_CS_SYNC_WRITE = 6,
        EDD_CS_SYNC_UPLOAD = 7, /* not used, should be SYNC_READ  */
        EDD_CS_SYNC_DOWNLOAD = 8, /* not used, should be SYNC_WRITE */
        EDD_CS_IDLE = 9,	/* no established connection ???      */
        EDD_CS_QUITE_NO_CONNECTION = 10,	/* (e.g. for specific HART and PB problems */
        EDD_CS_NO_OPEN = 11,	/* (slave behind master, which is offline) */
        EDD_CS_CLOSED_CONNECTION = 12,	/* (fatal error) must be explicitly reopened */
        EDD_CS_QUITE_NO_OPEN = 13,	/* can only be used for master objects */
        EDD_CS_REACHABLE = 14,	/* device could be reached with implicit communication (bus topology tool) */
        EDD_CS_GOONLINE_ABORT = 15,	/* scanning aborted by user (GoOnline only) */
        EDD_CS_QUIET_CABLEBREAK = 16,
        EDD_CS_PROTO_SPECIFIC = 17,	/* protocol specific communication status,
                                                   response code comes from io_position */
        EDD_CS_PREOPEN_CONNECTION = 18	/* OpenConnection in progress */
    };

    /// <summary>
    /// The underlying type is uint so that EDD_COMP_ALL = 0xFFFFFFFF fits. EDD_COMP_BASIC is 0, so
    /// it shows up only as the absence of the other bits.
    /// </summary>
    public enum mEDD_COMPFLAGS : uint
    {
        EDD_COMP_BASIC = 0x00000000,	/* only basic component */
        EDD_COMP_AUTOCREATE = 0x00000001,	/* with automatically created components */
        EDD_COMP_INIT = 0x00000002,	/* with initialized components */
        EDD_COMP_ALL = 0xFFFFFFFF	/* 0xFFFFFFFF */
    };

    /// <summary>
    /// The uint base lets EDD_CONFIGCHECK_MODE_FULL set all 32 bits. The other modes are single
    /// bits meant to be ORed together.
    /// </summary>
    public enum mEDD_CONFIGCHECK_MODE : uint
    {
        /* RDF5330 - raised limit for numeric values to keep existing values self-consistent. */
        EDD_CONFIGCHECK_MODE_PERFORM_INTERNAL = 0x00000001,	/* internal configuration check is performed in FDI EDD Engine */
        EDD_CONFIGCHECK_MODE_PERFORM_EXTERNAL = 0x00000002,	/* external configuration check is performed discarding the internal results (only device is asked) */
        EDD_CONFIGCHECK_MODE_CREATE_INTERNAL_MESSAGE = 0x00000004,	/* create result message for caller of configuration check */
        EDD_CONFIGCHECK_MODE_LOG_INTERNAL_MESSAGE = 0x00000008,	/* log internal message in the eddl_log.txt */
        EDD_CONFIGCHECK_MODE_FULL = 0xFFFFFFFF	/* 0xFFFFFFFF */
    };

    public enum mEDD_CREATE_MODE
    {
        EDD_CREATE_MODE_USER = 0, /* managed by user - uncoupled only ! */
        EDD_CREATE_MODE_AUTO = 1, /* managed by eddl */
        EDD_CREATE_MODE_AUTO_NO_DELETE = 2, /* managed by eddl - delete auto created topoligical objects (until firmware version 5.3.0 only) */
    };

    public enum mEDD_CompileLogLevel
    {
        Info = 0,
        Warning = 1,
        Error = 2,
    }

    /// <summary>
    /// GOOD (1) and the failure values are single bits and can be ORed into one result.
    /// NOT_PERFORMED is 0, so it can only be tested with == 0.
    /// </summary>
    public enum mEDD_ConfigurationCheckResult
    {
        /* device configuration is generally self-consistent */
        /* ATTENTION: if EDD_INTERNAL_CONFIGCHECK_GOOD any warnings may occur, e.g. if attribte range is outside of valid range */
        EDD_INTERNAL_CONFIGCHECK_NOT_PERFORMED = 0x00000000,  /* device configuration is not checked internally due to invalid parameters */
        EDD_INTERNAL_CONFIGCHECK_GOOD = 0x00000001,  /* device configuration is generally self-consistent */
        EDD_INTERNAL_CONFIGCHECK_TYPE_INVALID_CHILD = 0x00000002,  /* neighbor type constraint not satisfied with previous neighbor type*/
        EDD_INTERNAL_CONFIGCHECK_TYPE_INVALID_NEIGHBOUR_PREV = 0x00000004,  /* neighbor type constraint not satisfied with previous neighbor type*/
        EDD_INTERNAL_CONFIGCHECK_TYPE_INVALID_NEIGHBOUR_NEXT = 0x00000008,  /* neighbor type constraint not satisfied with next neighbor type */
        EDD_INTERNAL_CONFIGCHECK_CARDINALITY_CHILD_GT_MAX = 0x00000010,  /* expecting more ChildTypeConstraints than specified with ChildMaxCardinality */
        EDD_INTERNAL_CONFIGCHECK_CARDINALITY_CHILD_LT_MIN = 0x00000020,  /* expecting less ChildTypeConstraints than specified with ChildMinCardinality */
        /* RDF5330 - raised limit for numeric values to keep existing values self-consistent. */
        EDD_INTERNAL_CONFIGCHECK_CARDINALITY_RELATIONGLOBAL_GT_MAX = 0x00000040,  /* NumberOfComponents is greater than defined MaximumCardinality */
        EDD_INTERNAL_CONFIGCHECK_CARDINALITY_RELATIONGLOBAL_LT_MIN = 0x00000080,  /* NumberOfComponents is smaller than defined MinimumCardinality */
        EDD_INTERNAL_CONFIGCHECK_EXCLUSION_PREV = 0x00000100,  /* Exclusion of type names check failed for prevoius sibling */
        EDD_INTERNAL_CONFIGCHECK_EXCLUSION_NEXT = 0x00000200,  /* Exclusion of type names check failed for next sibling */
        EDD_INTERNAL_CONFIGCHECK_RANGE_CHILD = 0x00000400,	/* range constraint not satisfied within child relation */
        EDD_INTERNAL_CONFIGCHECK_RANGE_NEIGHBOUR_PREV = 0x00000800,	/* range constraint not satisfied with previous neighbor attribute values */
        EDD_INTERNAL_CONFIGCHECK_RANGE_NEIGHBOUR_NEXT = 0x00001000,	/* range constraint not satisfied with next neighbor attribute values */
        EDD_INTERNAL_CONFIGCHECK_RANGE_NEIGHBOUR_SIBLING = 0x00002000,	/* range constraint not satisfied with any neighbor attribute values of sibling relation */
    };

    public enum mEDD_DIAGMODE
    {
        EDD_DIAG_NORMAL = 0x00000000, /* perform diagnosis as per the rule */
        EDD_DIAG_FORCE = 0x00000001, /* diagnosis detection is forced to be done, even if the notification mode is set NEVER, also on non active links */
    };

    /// <summary>
    /// NORMAL is 0 and is the absence of every other bit. The remaining values are single bits that
    /// can be combined.
    /// </summary>
    [Flags]
    public enum mEDD_IDENTCHECKMODE
    {
        EDD_IDENTCHECK_NORMAL = 0x00000000, /* normal call to eddlDoIdentificationCheck() with parameter execFlags == 0 */
        EDD_IDENTCHECK_FORCE = 0x00000001, /* set, if forced identification check, but without 'must-match-handling'*/
                                           /* otherwise EDD engine will automatically switch to SingleMatch behaviour */
        EDD_IDENTCHECK_UPLOAD = 0x00000002, /* set, if identification check before upload */
        EDD_IDENTCHECK_DOWNLOAD = 0x00000004, /* set, if identification check before download */
        EDD_IDENTCHECK_WRITE_PROTECTION = 0x00000008, /* set, if identification check as precondition for write protection activation */
        EDD_IDENTCHECK_LOAD_SCHEDULE = 0x00000010, /* set, if identification check as precondition for scheduled device matching */
    };

    public enum mEDD_LINK_DIRECTION
    {
        EDD_LNK_PARENT = 0,	/* clients or masters only on profibus */
        EDD_LNK_CHILD = 1,	/* slaves or device of lower location */
        EDD_LNK_REDUNDANTPARTNER = 2,	/* redundant link partner  (on same topology tool hierarchie) */
        EDD_LNK_NET_CONNECTION = 3,	/* slave NET_CONNECTION can be a master with ModuleStationAddress 255 as CommPath (needed by welrator PDM) */
    };

    /// <summary>
    /// The values are single bits meant to be ORed together, e.g. LOAD_PARENT | LOAD_CHILDREN =
    /// 0x5, even though the enum carries no [Flags] attribute.
    /// </summary>
    public enum mEDD_LOADOPTIONFLAGS	/* values used by load_option parameter of eddlLoadTopologyObject */
    {
        LOAD_PARENT = 0x00000001, /* get parent object                    */
        LOAD_SIBLINGS = 0x00000002, /* get sibling objects                  */
        LOAD_CHILDREN = 0x00000004, /* get child objects                    */
        LOAD_REDUNDANTPARTNERS = 0x00000008, /* get redundant partners ...->LNK_REDUNDANTPARTNER  */
        LOAD_NETWORKPARTNERS = 0x00000010, /* get network partners (only between D1 and D2 ...->LNK_NET_CONNECTION */
                                           /* except for siemens as described above                                */
    };

    /// <summary>
    /// EDD_LOCK_NONE is 0. READ, WRITE and ONLINE are separate bits that can be combined, e.g. READ
    /// | WRITE = 0x3.
    /// </summary>
    public enum mEDD_LOCKMODEFLAGS
    {
        EDD_LOCK_NONE = 0x00000000,	/* lock with priority 'none'-priority : no lock is accomplished, no priorizing  */
        EDD_LOCK_READ = 0x00000001,	/* read-lock : lock is accomplished for read communication calls                */
        EDD_LOCK_WRITE = 0x00000002,	/* write-lock : lock is accomplished for write communication calls              */
        EDD_LOCK_ONLINE = 0x00000004, /* active online mode : topology object on active branch                        */
    };

    public enum mEDD_LoadToDevice_Settings
    {
        EDD_LOAD_RESET_CC_FLAG = 0x0001,  /* resets the device object changecounter, no full reload required on next write */
                                          /* normally set after BatchReload from UIF menus */
        EDD_LOAD_WRITE_INCONSISTENT = 0x0002  /* enables loading not self consistent values to device either having visible */
                                              /* inconsistence markers or not.                                              */
    }

    public enum mEDD_LoadToPc_Settings
    {
        EDD_LOAD_SAVE_ON_ERROR = 0x0001,  /* saves all object values despite of any read error that may occur. */
                                          /* normally set on EDD window close -> to achieve that even if */
                                          /* errors occur inside device, all gui settings are saved      */
        EDD_LOAD_SAVE_INCONSISTENT = 0x0002  /* loads only values that are self consistent and have no visible   */
                                             /* inconsistence markers                                              */
    }

    public enum mEDD_LogPriority
    {
        EDD_LOGPRIORITY_ERROR = 0,
        EDD_LOGPRIORITY_WARNING = 1,
        EDD_LOGPRIORITY_MESSAGE = 2,
        EDD_LOGPRIORITY_DEVICE = 3
    }

    public enum mEDD_LogType
    {
        EDD_LOGTYPE_SYSTEM = 1,
        EDD_LOGTYPE_DD = 2
    }

    public enum mEDD_NAV_DIRECTION
    {
        EDD_NAV_PARENTS = 0,	/* upload all parents     */
        EDD_NAV_CHILDS = 1,	/* upload all childs      */
        EDD_NAV_REDUNDANTPARTNERS = 2,	/* ...MULTICPU            */
        EDD_NAV_NETWORKCONNECTIONS = 3,	/* PROFIBUS client master */

        EDD_NAV_PARENT = 4,
        EDD_NAV_CHILD = 5,

        EDD_NAV_FIRST = 6,
        EDD_NAV_LAST = 7,

        EDD_NAV_NEXT = 8, /* device side siblings ignoring topology object feedback. not for UI  */
        EDD_NAV_PREV = 9, /* device side siblings ignoring topology object feedback. not for UI  */
    }

    /// <summary>
    /// Each value is a category bit ORed with a small index. For example, EDD_OCLASS_NET_FF = 0x400
    /// | 0x5 = 0x405. Test the category by masking with the *_BIT value.
    /// </summary>
    [Flags]
    public enum mEDD_OBJECTCLASS
    {
        EDD_OCLASS_NONE = 0,    /* NO EDD_OCLASS_ value for initialisation */
        EDD_OCLASS_CONTAINER_BIT = 0x00000100, /* containers, root objects etc   */
        EDD_OCLASS_PC = (EDD_OCLASS_CONTAINER_BIT | 0x0001),
        EDD_OCLASS_CONTAINER = (EDD_OCLASS_CONTAINER_BIT | 0x0002),
        EDD_OCLASS_INTERFACE_BIT = 0x00000200,
        /// <summary>
        /// Index values repeat across categories, and within one category HasFlag can give false
        /// matches. For example, IFACE_COMPORT 0x203 includes every bit of IFACE_ETHERNET 0x201, so
        /// HasFlag(IFACE_ETHERNET) is true for it. Compare whole values with == instead.
        /// </summary>
        EDD_OCLASS_IFACE_ETHERNET = (EDD_OCLASS_INTERFACE_BIT | 0x0001),
        EDD_OCLASS_IFACE_PROFIBUS = (EDD_OCLASS_INTERFACE_BIT | 0x0002),
        EDD_OCLASS_IFACE_COMPORT = (EDD_OCLASS_INTERFACE_BIT | 0x0003),
        EDD_OCLASS_NETWORK_BIT = 0x00000400,	/* networks          */
        EDD_OCLASS_NET_PROFIBUS_DP = (EDD_OCLASS_NETWORK_BIT | 0x0002),
        EDD_OCLASS_NET_PROFINET_IO = (EDD_OCLASS_NETWORK_BIT | 0x0004),
        EDD_OCLASS_NET_FF = (EDD_OCLASS_NETWORK_BIT | 0x0005),
        EDD_OCLASS_NET_SERIAL_HART = (EDD_OCLASS_NETWORK_BIT | 0x0006), /* hart serial or hart modem */
        EDD_OCLASS_NET_MODBUS = (EDD_OCLASS_NETWORK_BIT | 0x0007),
        EDD_OCLASS_NET_HARTSERVER = (EDD_OCLASS_NETWORK_BIT | 0x0008),
        EDD_OCLASS_NODE_BIT = 0x00000800,	/* PROFIBUS masters, slaves */
        EDD_OCLASS_NODE_PROFIBUS = (EDD_OCLASS_NODE_BIT | 0x0002),
        EDD_OCLASS_NODE_PROFINET = (EDD_OCLASS_NODE_BIT | 0x0003),
        EDD_OCLASS_NODE_HART_MODEM = (EDD_OCLASS_NODE_BIT | 0x0004),
        EDD_OCLASS_NODE_HARTSERVER = (EDD_OCLASS_NODE_BIT | 0x0005),
        EDD_OCLASS_NODE_HART_RIO = (EDD_OCLASS_NODE_BIT | 0x0006),
        EDD_OCLASS_NODE_FF = (EDD_OCLASS_NODE_BIT | 0x0007),
        EDD_OCLASS_NODE_RIO_MODULE = (EDD_OCLASS_NODE_BIT | 0x0008),
        EDD_OCLASS_NODE_RIO_CHANNEL = (EDD_OCLASS_NODE_BIT | 0x0009),
        EDD_OCLASS_NODE_IOL_MODULE = (EDD_OCLASS_NODE_BIT | 0x000a),
        EDD_OCLASS_NODE_IOL_PORT = (EDD_OCLASS_NODE_BIT | 0x000b),
        EDD_OCLASS_NODE_IOL_DEVICE = (EDD_OCLASS_NODE_BIT | 0x000c),
        EDD_OCLASS_NODE_MODBUS = (EDD_OCLASS_NODE_BIT | 0x000d),
        EDD_OCLASS_NODE_GENERIC = (EDD_OCLASS_NODE_BIT | 0x000e),
        EDD_OCLASS_HARDWARE_BIT = 0x00001000,	/* links             */
        EDD_OCLASS_HW_LINK = (EDD_OCLASS_HARDWARE_BIT | 0x0001),
        EDD_OCLASS_HW_RIO = (EDD_OCLASS_HARDWARE_BIT | 0x0002),  /* test */
        EDD_OCLASS_HW_RIO_MODULE = (EDD_OCLASS_HARDWARE_BIT | 0x0003),  /* test */
        EDD_OCLASS_HW_RIO_CHANNEL = (EDD_OCLASS_HARDWARE_BIT | 0x0004),  /* test */
        EDD_OCLASS_HW_IOL = (EDD_OCLASS_HARDWARE_BIT | 0x0005),  /* test */
        EDD_OCLASS_HW_IOL_MODULE = (EDD_OCLASS_HARDWARE_BIT | 0x0006), /* test */
        EDD_OCLASS_HW_IOL_PORT = (EDD_OCLASS_HARDWARE_BIT | 0x0007),  /* test */
        EDD_OCLASS_HW_DEVICE = (EDD_OCLASS_HARDWARE_BIT | 0x0008),  /* test */
        EDD_OCLASS_HW_PLC = (EDD_OCLASS_HARDWARE_BIT | 0x0009),
        EDD_OCLASS_HW_CP = (EDD_OCLASS_HARDWARE_BIT | 0x000A),
        EDD_OCLASS_HW_UNDEFINED = (EDD_OCLASS_HARDWARE_BIT | 0x000B),
        EDD_OCLASS_HW_CFU = (EDD_OCLASS_HARDWARE_BIT | 0x000C),
        EDD_OCLASS_FIRMWARE_BIT = 0x00002000,
        EDD_OCLASS_BLOCK_FF = (EDD_OCLASS_FIRMWARE_BIT | 0x0001),  /* test */
        EDD_OCLASS_BLOCK_FF_TRANSDUCER = (EDD_OCLASS_FIRMWARE_BIT | 0x0002),  /* test */
        EDD_OCLASS_BLOCK_FF_FUNCTION = (EDD_OCLASS_FIRMWARE_BIT | 0x0003),  /* test */
        EDD_OCLASS_BLOCK_FF_RESOURCE = (EDD_OCLASS_FIRMWARE_BIT | 0x0004)  /* test */
    };

    public struct mEDD_OBJECTSEQUENCE
    {	/* copy of mEDD_OBJECTSEQUENCE */
        public string objectSequence;
        public string relationSequence;
    };

    /// <summary>
    /// NONE (0) is only a starting value. The sources are single bits, so a request may name
    /// several, e.g. OFFLINE | ONLINE = 0x3.
    /// </summary>
    [Flags]
    public enum mEDD_OBJECTTYPE
    {
        EDD_OBJECT_NONE = 0x00000000,	/* initialisation only                                        */
        EDD_OBJECT_OFFLINE = 0x00000001,	/* take object from offline data base                         */
        EDD_OBJECT_ONLINE = 0x00000002,	/* take object from online object manager                     */
        EDD_OBJECT_INTERNAL = 0x00000004,	/* take object from offline buffer while online handling      */
        EDD_OBJECT_TRANSACTION = 0x00000008, /* take object from temp transaction object list*/
        EDD_OBJECT_INTERNAL_TRANSACTION = 0x00000010, /* take object from temp transaction object list for internal use only (no call back!)*/
    };

    /// <summary>
    /// a general purpose read request node structure */
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_PD_READ_REQ_NODE
    {
        public UInt16 wParamNum;    /* parameter number */
        /// <summary>
        /// The byte here shifts every following UInt16 to an even offset, so its position sets the
        /// whole layout.
        /// </summary>
        public byte ucFormat; /* format octetstring, visible, or number*/
        public UInt16 wSubIndex;    /* subindex of this parameter */
        /// <summary>
        /// 0 asks for all elements instead of none.
        /// </summary>
        public UInt16 wNumElements; /* number of elements in octetstring or bit, 0 for all */
    };

    /// <summary>
    /// Purpose: a general purpose read response node structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_PD_READ_RESP_NODE
    {
        public UInt16 wParamNum;    /* parameter number */
        public byte ucFormat; /* format octetstring, visible, or number*/
        public UInt16 wSubIndex;    /* subindex of this parameter */
        /// <summary>
        /// As in the request node, a padding byte follows ucFormat, so wSubIndex sits at offset 4.
        /// </summary>
        public UInt16 wNumElements; /* number of elements read AND self-explanatory ordering of layout below */
        public UInt16 wError;       /* error code of this parameter read */
        public byte[] arrData;  /* read data of this parameter */
    }

    /// <summary>
    /// Four UInt16 fields with no padding give 8 bytes at offsets 0, 2, 4 and 6.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_PD_WRITE_ERROR_RESP_NODE
    {
        public UInt16 wParamNum;    /* parameter number */
        public UInt16 wSubIndex;    /* subindex of this parameter */
        public UInt16 wError;       /* error code of this parameter, ; */
        public UInt16 wErrorSIdx;   /* extended error code (subindex) */
    };

    /// <summary>
    /// Purpose: a general purpose write request node structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_PD_WRITE_REQ_NODE
    {
        public UInt16 wParamNum;    /* parameter number */
        public byte ucFormat; /* format octetstring, visible, or number*/
        public UInt16 wSubIndex;    /* subindex of this parameter */
        public UInt16 wNumElements; /* number of elements to write, 0 for all (not used at the moment) */
        public byte[] arrData; /* data of this parameter to write */
    };

    /* RDF 5480 - this defines what children could be created from this EDD object */ 
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct mEDD_POSSIBLECHILD {
        public string catalogPath; /* CatalogPath to parent EDD object. This is the key for the  child creation. */
        public string[] relIDs; /* array of RelationIDs by which the children are linked to the parent. */
    };
    /// <summary>
    /// 0 continues loading and 1 aborts it, so a default value lets loading go on.
    /// </summary>
    public enum mEDD_PROGRESSSTATE
    {
        EDD_PS_RUN = 0,	/* continue loading of device values */
        EDD_PS_ABORT = 1,	/* break loading of device values    */
    };

    public enum mEDD_RELCOUPLING	/* relation coupling type */
    {
        EDD_unknown_RELCOUPLING = 0,
        EDD_AGGREGATION = 1,
        EDD_ASSOCIATION = 2,
    };

    #pragma warning disable 0169
    [StructLayout(LayoutKind.Sequential)]
    public struct mEDD_RELINFOITEM	/* Single relation table entry */
    {
        public string relID;              /* Relation-ID, maybe NULL for parent / child --- System-Max-Len  */
        public mEDD_RELTYPE_BODY relType;        /* RelationType                             */
        public mEDD_RELCOUPLING relCoupling;    /* relation type                  */
    };
    #pragma warning restore 0169

    /// <summary>
    /// 0 is a placeholder that stands for no relation.
    /// </summary>
    public enum mEDD_RELTYPE_BODY	/* type of the relation    */
    {
        EDD_unknown_RELTYPE = 0,    /* do not use --- but avoid compiler error */
        EDD_PARENT_RELATION = 1,
        EDD_CHILD_RELATION = 2,
        EDD_PREV_RELATION = 3,
        EDD_NEXT_RELATION = 4,
        EDD_SIBLING_RELATION = 5,    /* anything else - only needed for relation table */
        EDD_REDUNDANTPARTNER_RELATION = 6,
        EDD_NETWORK_INTERFACE_RELATION = 7,
    }
    #endregion
}
