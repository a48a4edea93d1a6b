// Stand-in: code enumerations of the manager framework that the engine names (return codes, error numbers, node kinds).
namespace Siemens.Pvss.Mgr
{
    public static partial class ReturnCode { public const int OK = 1200; public const int CONFIG_INDEX_MISSING = 1201; public const int FUNCTION_BOTCH_BTQ145061 = 1202; public const int FUNCTION_MASTER_MISS = 1203; public const int FUNCTION_PROP_IGNORE = 1204; public const int FUNCTION_PROP_NEVER = 1205; public const int FUNCTION_REPLICA_FAULTY = 1206; public const int FUNCTION_REPLICA_GHOST = 1207; public const int PERIPHERY_MIGRATION_OFF = 1208; public const int PERIPHERY_NOT_ACCESSIBLE = 1209; public const int PERIPHERY_READ = 1210; public const int PERIPHERY_READ_ELEMENT_DEF = 1211; public const int PERIPHERY_READ_MAP = 1212; public const int PERIPHERY_READ_MAP_RULE = 1213; public const int PERIPHERY_READ_NO_SEMOM = 1214; public const int PERIPHERY_READ_OM = 1215; public const int PERIPHERY_WRITE_MAPPER_OF_TYPE = 1216; public const int PERIPHERY_WRITE_MAP_FIT = 1217; public const int PERIPHERY_WRITE_MAP_NPROP = 1218; public const int PERIPHERY_WRITE_RULE_CONTACT_TYPE = 1219; public const int PERIPHERY_WRITE_RULE_INCON = 1220; public const int PERIPHERY_WRITE_TYPE_FOR_SEM_OM = 1221; public const int PERIPHERY_WRITE_TYPE_OF_INSTANCE = 1222; }
    public static partial class PvssMgrErrors { public enum eErrors { ERR_CACHE_FOR_CNS_ATTRIBUTE_MISSING, ERR_COV_NOT_THERE, ERR_DP_NOT_EXISTING_STATIC_ERROR, ERR_INSTANCE_HAS_SOME_UNKNOWN_FUNCTION, ERR_DPE_ACCESS_DENIED } }
    public static partial class PVSSXMgrCompat { public static partial class eReadResult { public const int OK = 1200; public const int ConfigErrCnsDatabase = 1201; public const int DPIdentifierInvalid = 1202; public const int FbbWorkerFailed = 1203; public const int IDNotInSystem = 1204; public const int NotRegistered = 1205; public const int PreviousAndNewFunctionsHaveNotTheSameName = 1206; } }
    public partial class CnsMgrException { public static partial class cre { public enum CnsMgrException_Kind { CnsMngrOk = 1400, CnsMngrDropperException, CnsMngrDropperIncomplete, CnsMngrInvalidDp, CnsMngrInvalidName } } }
    public static partial class BlifImpl { public enum ePropSelect { ALL, ADD_SEMANTIC_INSTANCE_ONLY } }
}
namespace Siemens.Gms.Security.PlugIn
{
    public enum DPE_AccessType { Read = 1, READ = 1, Write = 2 }
}
