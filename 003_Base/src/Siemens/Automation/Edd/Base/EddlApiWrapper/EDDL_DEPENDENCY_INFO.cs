/*
 * Byte-sized dependency markers. Several codes form pairs where the _END code is the opening code
 * plus one, for example DEPENDENCY_LOOP 50 and DEPENDENCY_LOOP_END 51.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_DEPENDENCY_INFO : byte
	{
		DEPENDENCY_SIZE = 1,
		DEPENDENCY_OM_ID = 2,
		DEPENDENCY_END = 3,
		DEPENDENCY_NOTIFY = 16,
		DEPENDENCY_NOTIFY_END = 17,
		DEPENDENCY_INFO = 32,
		DEPENDENCY_INFO_END = 33,
		DEPENDENCY_METHOD = 48,
		DEPENDENCY_METHOD_END = 49,
		DEPENDENCY_LOOP = 50,
		DEPENDENCY_LOOP_END = 51,
		DEPENDENCY_CONTAINED_IN_CMD_READ = 52,
		DEPENDENCY_CONTAINED_IN_CMD_READ_END = 53,
		DEPENDENCY_CONTAINED_IN_CMD_WRITE = 54,
		DEPENDENCY_CONTAINED_IN_CMD_WRITE_END = 55,
		/// <summary>
		/// From here on, no code has an _END partner. 127 is the largest byte with its top bit
		/// clear, and all later codes set that bit.
		/// </summary>
		DEPENDENCY_DYNAMIC = 127,
		DEPENDENCY_CONST = 128,
		DEPENDENCY_HMETA = 129,
		DEPENDENCY_MEMBER = 130,
		DEPENDENCY_OBJ_REF = 131,
		DEPENDENCY_BLOCK = 132,
		DEPENDENCY_ADD_ATTR = 133,
		DEPENDENCY_PARAM = 136,
		DEPENDENCY_ATTRIBUTE = 137
	}
}
