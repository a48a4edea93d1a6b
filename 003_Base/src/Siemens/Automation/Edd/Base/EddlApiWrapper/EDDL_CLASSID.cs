/*
 * Class identifiers for description items, stored as 16-bit unsigned values. Codes 0 through 76
 * form an unbroken run, and a few codes lie well beyond it.
 */
namespace Siemens.Automation.Edd.Base.EddlApiWrapper
{
	public enum EDDL_CLASSID : ushort
	{
		DDC_NULL = 0,
		DDC_UNKNOWN = 1,
		/// <summary>
		/// DDC_EDDL is an alias for DDC_DEVICE, declared on the next line, which C# allows. Both
		/// therefore equal 2, and converting 2 back to a name may give either one.
		/// </summary>
		DDC_EDDL = DDC_DEVICE,
		DDC_DEVICE = 2,
		DDC_MENU = 3,
		DDC_BLOCK = 4,
		DDC_VARIABLE = 5,
		DDC_ENUMERATOR = 6,
		DDC_ENUMERATED_GROUP = 7,
		DDC_UNIT = 8,
		DDC_METHOD = 9,
		DDC_COMMAND = 10,
		DDC_RESPONSE_CODE = 11,
		DDC_RECORD = 12,
		DDC_TRANSACTION = 13,
		DDC_VARIABLE_LIST = 14,
		DDC_REFRESH = 15,
		DDC_ARRAY = 16,
		DDC_COLLECTION = 17,
		DDC_CONSTANT_VALUE = 18,
		DDC_EDIT_DISPLAY = 19,
		DDC_RELATION = 20,
		DDC_WRITE_AS_ONE = 21,
		DDC_PROGRAM = 22,
		DDC_DOMAIN = 23,
		DDC_RESPONSE_CODES = 24,
		DDC_ARGUMENT = 25,
		DDC_ROWBREAK = 26,
		DDC_FILE = 27,
		DDC_DICTIONARY_KEY = 28,
		DDC_BUILDIN = 29,
		DDC_AXIS = 30,
		DDC_CHART = 31,
		DDC_GRAPH = 32,
		DDC_LIST = 33,
		DDC_SOURCE = 34,
		DDC_WAVEFORM = 35,
		DDC_COLUMNBREAK = 36,
		DDC_ATTRIBUTES = 37,
		DDC_SEPARATOR = 38,
		DDC_IMAGE = 39,
		DDC_CONNECTION = 40,
		DDC_REDEFINE = 41,
		DDC_GRID = 42,
		DDC_VECTOR = 43,
		DDC_FEATURE_EXTENSION = 44,
		DDC_COMPONENT = 45,
		DDC_COMPONENT_RELATION = 46,
		DDC_COMPONENT_FOLDER = 47,
		DDC_COMPONENT_REFERENCE = 48,
		DDC_CATALOG_FOLDER = 49,
		DDC_CATALOG_REFERENCE = 50,
		DDC_INTERFACE = 51,
		DDC_DO = 52,
		DDC_FOR = 53,
		DDC_WHILE = 54,
		DDC_BREAK = 55,
		DDC_CONTINUE = 56,
		DDC_DICTIONARY = 57,
		DDC_DICTIONARIES = 58,
		DDC_FUNCTION_FOLDER = 59,
		DDC_FUNCTION = 60,
		DDC_FUNCTION_INPUT = 61,
		DDC_FUNCTION_OUTPUT = 62,
		DDC_RESULT = 63,
		DDC_LINE = 64,
		DDC_LINE_POINT = 65,
		DDC_ONLINE_SERVICES = 66,
		DDC_INTRINSIC_METHOD = 67,
		DDC_USERCONTROL = 68,
		DDC_GUIPACKAGE = 69,
		DDC_PARAM = 70,
		DDC_CHARACT_REF = 71,
		DDC_LOCAL_PARAM = 72,
		DDC_PARAM_LIST = 73,
		DDC_PLUGIN = 74,
		DDC_TEMPLATE = 75,
		DDC_SEMANTIC_MAP = 76,
		/// <summary>
		/// Duplicates the value 76 of DDC_SEMANTIC_MAP, the highest code in the unbroken run.
		/// Because the value is shared, a name lookup of 76 may return either member.
		/// </summary>
		DDC__max___ = 76,
		/// <summary>
		/// The codes from here on lie outside the range 0..76: 256 (0x100), 768 (0x300), 1024
		/// (0x400) and 4096 (0x1000).
		/// </summary>
		DDC_OBJREF = 256,
		DDC_RE_DEF = 768,
		DDC_C_NODE = 1024,
		DDC_DELETED_ITEM = 4096
	}
}
