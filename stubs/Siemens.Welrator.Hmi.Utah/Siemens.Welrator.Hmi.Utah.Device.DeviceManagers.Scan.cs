// Stand-in: Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan, only the members part 011 uses.
namespace Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan
{
    public partial class AttributeAccessCode
    {
    }
    public partial class BrowsableSelection
    {
        public virtual object SelectedObject { get; set; }
    }
    public partial class CharacterRestrictionParameters
    {
        public virtual string ValueToValidate { get; set; }
        public virtual bool GiveReason { get; set; }
        public virtual string PropertyName { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.CharacterRestrictionsObject CharacterRestrictionObject { get; set; }
    }
    public partial class CharacterRestrictionsObject
    {
        public virtual object RegularExpression { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Utah.Common.Base.PreDefinedRegExpFormat RegularExpressionFormat { get; set; }
        public virtual object DeadCharacters { get; set; }
        public virtual int MaxTextLength { get; set; }
        public virtual int MinTextLength { get; set; }
        public virtual object DeadWords { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Utah.Common.Base.CharacterSets AllowedCharacterSets { get; set; }
        public virtual global::Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.CharacterRestrictionFlags CRFlags { get; set; }
        public virtual string TargetOS { get; set; }
    }
    public partial interface ICharacterRestrictionService
    {
        bool CheckCharacterRestrictions(global::Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.CharacterRestrictionParameters checkParams, out global::Siemens.Automation.Basics.MultiLanguageString errorString);
    }
    public partial interface IFileSystemFilter
    {
        bool FileExists(string filename);
        global::Siemens.Welrator.Hmi.Utah.Device.DeviceManagers.Scan.IFileSystemFilter GetSubdirectoryFilter(string directoryName);
    }
    public partial interface ISelectionProvider
    {
        object PrimarySelection { get; }
    }
}
