// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.PlcLanguages.PLInternal): only the members the parts call.
namespace Siemens.Welrator.PlcLanguages.PLInternal
{
    public partial class PlcLibraryPartInformation
    {
        public string ExtFamily { get; set; }
        public string ExtProducer { get; set; }
        public string ExtName { get; set; }
        public string ExtVersion { get; set; }
        public long InterfaceModifiedId { get; set; }
        public dynamic Type { get; set; }
        public int Number { get; set; }
        /// <summary>A library part by its classic block header (family, name, author (producer), version; null: not given), the time id of its interface's last change, and its block type and number.</summary>
        public PlcLibraryPartInformation(long interfaceModifiedId, string family, string name, string author, string version, object type, int number)
        {
            InterfaceModifiedId = interfaceModifiedId;
            ExtFamily = family;
            ExtName = name;
            ExtProducer = author;
            ExtVersion = version;
            Type = type;
            Number = number;
        }
    }

    public partial class PLCLibraryUtilities
    {
        /// <summary>The type of the target project's library that stands for a type of the system library (copied in on first use).</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetProjectLibraryType(global::Siemens.Automation.ObjectFrame.ICoreContext targetContext, global::Siemens.Automation.ObjectFrame.ICoreObject libObject) { return ((global::Siemens.Automation.ObjectFrame.Private.StandInCoreContext)global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(targetContext)).GetLibraryTypeCopy(libObject); }
        /// <summary>The library data object: the root object of the library's core context.</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetLibraryDataObject(System.Collections.IEnumerable rootObjects) { if (rootObjects != null) foreach (global::Siemens.Automation.ObjectFrame.ICoreObject root in rootObjects) return root; return null; }
        /// <summary>The name of the library part a block is (or was copied from): its original part name, else its name.</summary>
        public static string GetLibraryPartName(global::Siemens.Automation.ObjectFrame.ICoreObject deletedObject) { string name = deletedObject.TryGetAttributeSet<global::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>()?.OriginalPartName; return string.IsNullOrEmpty(name) ? deletedObject.GetName() : name; }
        /// <summary>The objects of the PLC's program, of the listed model types ("CodeBlockData, UserTypeData"), that are copies of the library part of that name.</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject[] FindLibraryTypeInPlcProgramm(string originalPartName, global::Siemens.Automation.ObjectFrame.ICoreObject controllerTarget, object undefined, string arg3)
        {
            var store = (global::Siemens.Automation.ObjectFrame.Private.StandInCoreContext)global::Siemens.Automation.ObjectFrame.Private.StandInProxy.TargetOf(controllerTarget.Context);
            return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where(System.Linq.Enumerable.SelectMany(arg3.Split(','), t => store.GetObjectsOfType("Siemens.Welrator.Lang.Model.Blocks." + t.Trim())),
                o => Equals(o.GetTarget(), controllerTarget) && o.TryGetAttributeSet<global::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>()?.OriginalPartName == originalPartName));
        }
        /// <summary>Whether a library element is built into the language: an instruction with no part (block) of its own to copy.</summary>
        public static bool IsBuiltIn(global::Siemens.Automation.ObjectFrame.ICoreObject typeCo) { return typeCo.IsTypeOf(global::Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.FullName) && typeCo.GetFirstLinkedObject(global::Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionData.VisibleParts) == null; }
        public static bool IsCustomerForbiddenInstruction(global::Siemens.Automation.ObjectFrame.ICoreObject co) { throw new System.NotImplementedException(); }
        public static string GetLibraryPartDisplayName(global::Siemens.Automation.ObjectFrame.ICoreObject libraryPart) { string name = libraryPart.GetExpandoAttribute<string>("LibraryPartDisplayName"); return string.IsNullOrEmpty(name) ? libraryPart.GetName() : name; } // the name the part shows (its own when it states none)
        /// <summary>The instruction itself, or for an instruction's proxy (in a PLC) the instruction it derives from.</summary>
        public static global::Siemens.Automation.ObjectFrame.ICoreObject GetInstructionFromProxy(global::Siemens.Automation.ObjectFrame.ICoreObject instructionOrProxyData) { return instructionOrProxyData.IsTypeOf(global::Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionProxyData.FullName) ? instructionOrProxyData.GetLinkedObject(global::Siemens.Welrator.Lang.Model.Blocks.IECPLInstructionProxyData.IsDerivedFrom) : instructionOrProxyData; }
    }

}
