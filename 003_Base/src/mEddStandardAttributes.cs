/// <summary>
/// Groups three attribute name strings as static fields, so instances of the struct carry no data.
/// </summary>
public struct mEddStandardAttributes
{
	public static string mEDD_OBJECT_NAME = "eddOmAttrName";
	public static string mEDD_CREATION_MODE = "eddOmCreationMode";
	public static string mEDD_ADDRESSING = "eddOmPnAdressing";
};
