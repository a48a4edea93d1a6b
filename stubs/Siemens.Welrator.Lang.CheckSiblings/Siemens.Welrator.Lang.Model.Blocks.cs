// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.Model.Blocks): only the members the parts call.
namespace Siemens.Welrator.Lang.Model.Blocks
{
    public partial class CodeBlockData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.CodeBlockData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3008);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2013);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Sources = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1031);
    }

    public enum CompileNeededFor
    {
        none,
        Any,
        NoRecompileNeeded,
        symbols,
        CodeOnly,
    }

    public partial class CoreLibraryObject
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisibleParts = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1009);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Parts = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1010);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId Children = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1011);
    }

    /// <summary>An XML document kept as its bytes in an attribute of a core object.</summary>
    public partial class CoreXmlBlob
    {
        private byte[] m_Bytes = new byte[0];
        public int Length { get { return m_Bytes.Length; } }
        public global::System.Xml.XmlDocument LoadAsXmlDocument()
        {
            var document = new global::System.Xml.XmlDocument();
            using (var stream = new global::System.IO.MemoryStream(m_Bytes)) document.Load(stream);
            return document;
        }
        public void SaveFromXmlDocument(global::System.Xml.XmlDocument document)
        {
            using (var stream = new global::System.IO.MemoryStream())
            {
                if (document != null) document.Save(stream);
                m_Bytes = stream.ToArray();
            }
        }
        /// <summary>The blob's content to read.</summary>
        public global::System.IO.Stream GetStream(object mode) { return new global::System.IO.MemoryStream(m_Bytes, false); }
    }

    public partial class DataBlockData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.DataBlockData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3017);
        public static dynamic GeneratedFromMaster { get; set; }
        public static dynamic IsGeneratedFrom { get; set; }
    }

    public enum DatablockType
    {
        UDT,
        FBT,
        SDT,
        OB,
        FB,
        InstanceDbWithImplicitPart,
        Undef,
        Global,
        InstanceDBforInstalledFB,
    }

    public partial class FunctionBlockTemplateData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.FunctionBlockTemplateData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3012);
    }

    public partial class GlobalContext
    {
        public static dynamic CurrentContext { get; set; }
        /// <summary>Whether copies into a PLC take the library version even where the PLC keeps another (off unless a job turns it on).</summary>
        public static bool ForceLibVersion { get; set; }
        public static dynamic ContextType { get; set; }
    }

    public partial class IECPLInstructionData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DependsOnInverse = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1005);
        public static string FullName { get; set; } = "Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3007);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisiblePartInverse = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1006);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisibleParts = global::Siemens.Automation.DomainModel.LibraryTypeData.VisibleParts; // the library type's relation an instruction inherits
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DependsOn = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1008);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId GenericInterfaceComments = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1030);
    }

    public partial class IECPLInstructionProxyData
    {
        public static global::Siemens.Automation.ObjectFrame.ICoreObject CreateInstance(global::Siemens.Automation.ObjectFrame.ICoreContext context, global::Siemens.Automation.ObjectFrame.ICoreObject destinationFolder, global::Siemens.Automation.DomainModel.CreateParams createParams) { return global::Siemens.Automation.ObjectFrame.Private.StandInCoreContext.CreateInstance(context, typeof(IECPLInstructionProxyData), destinationFolder, createParams); }
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionProxyData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3006);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1003);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DependsOn = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1004);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2013);
    }

    public partial class IECPLLibraryTypeData
    {
        public static string FullName { get; set; } = "Siemens.Welrator.Lang.Model.Blocks.IECPLLibraryTypeData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3005);
    }

    public partial interface IExpandoInformationData
    {
    }

    public partial interface IGeneralBlockSourceData
    {
        dynamic BlockType { get; set; }
        int Number { get; set; }
        dynamic TargetGroup { get; set; }
        string OriginalPartName { get; set; }
        dynamic CoreObject { get; set; }
        dynamic BlockLanguage { get; set; }
        dynamic Comment { get; set; }
        dynamic CompileArtifacts { get; set; }
    }

    public partial interface IGenericAttributeSet
    {
        global::System.Collections.ICollection Names { get; }
        dynamic GetEnumerator();
        object GetAttribute(string attributeName);
        void SetAttribute(string attributeName, object attributeType);
        global::System.Collections.ICollection Values { get; }
    }

    public partial interface ITargetInfoContainer : global::Siemens.Welrator.PlcLanguages.BlockLogic.IPLCInfo
    {
        dynamic MDD { get; set; }
        dynamic PlcScope { get; set; }
        dynamic IsClassicPLC { get; set; }
        global::Siemens.Automation.ObjectFrame.BusinessLogic.SaveService.IPlcVersionInfo VersionInfo { get; set; }
    }

    public partial class OBUtil
    {
        /// <summary>Whether an OB may be written in the language: the languages of the program editors for OBs (ladder, function block diagram, statement list, structured text), whatever its subtype.</summary>
        public static bool IsLanguagAllowedForOB(object subtype, global::Siemens.Welrator.Lang.Model.Blocks.ProgrammingLanguage language)
        {
            return language == ProgrammingLanguage.KOP || language == ProgrammingLanguage.FUP || language == ProgrammingLanguage.AWL || language == ProgrammingLanguage.STL || language == ProgrammingLanguage.SCL;
        }
    }

    public enum ProgrammingLanguage
    {
        SCL,
        TIAPLCTEXT,
        Unknown,
        AWL,
        SoftKnetPLK,
        CFC,
        SFC,
        IECSFC,
        KOP,
        KOP_INLINE,
        KOP_INLINE_DEPRECATED,
        FUP_KOP,
        FUP,
        FUP_INLINE,
        FUP_INLINE_DEPRECATED,
        HiGraph,
        IECHiGraph,
        GRAPH,
        DB,
        STL,
        F_STL,
        LAD,
        FBD,
        F_LAD,
        F_FBD,
        NotSet,
    }

    public static partial class StandInExtensions
    {
        /// <summary>The core object of a selected item (an item of the project tree, or the core object itself).</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetSelectedCoreObject(this object self) { var item = self as global::Siemens.Automation.Basics.StandInSelectionItem; return item != null ? item.GetSelectedCoreObject() : self as global::Siemens.Automation.ObjectFrame.ICoreObject; }
        public static void AddRange(this global::System.Collections.Generic.IList<global::Siemens.Automation.ObjectFrame.ICoreObject> self, global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0) { foreach (var item in arg0) self.Add(item); }
        public static bool IsEmpty(this string self) { return string.IsNullOrEmpty(self); }
        public static void Clear(this object self) { throw new System.NotImplementedException(); }
    }

    public partial class SystemDatatypeData
    {
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3018);
        public static string FullName { get; set; }
    }

    public partial class UserTypeData
    {
        public const string FullName = "Siemens.Welrator.Lang.Model.Blocks.UserTypeData";
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.TypeId TypeId = global::Siemens.Automation.ObjectFrame.Private.GeneratedCodeHelper.CreateTypeId(3009);
    }

}
