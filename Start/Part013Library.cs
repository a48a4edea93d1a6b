extern alias siblings;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Welrator.Lang.Model.Libraries;
using Libraries = siblings::Siemens.Welrator.Lang.Model.Libraries;
using ModelBlocks = siblings::Siemens.Welrator.Lang.Model.Blocks;
using Intl = siblings::Siemens.Welrator.PlcLanguages.BlockLogic.Intl;

namespace Start
{
    /// <summary>The project library of the project the host has open for the consistency commands: a library root of the project's
    /// store (root name "Library", kind project library) holding the code block library types the user adds, each with its
    /// versions and their instances in the program blocks of PLC_1.</summary>
    public sealed partial class Part013Project
    {
        private ICoreObject m_Library;

        /// <summary>The project's library, named "Project library".</summary>
        private void AddProjectLibrary()
        {
            StandInCoreContext.DeclareType(LibraryMasterCopyData.TypeId, typeof(LibraryMasterCopyData));
            StandInCoreContext.DeclareType(ModelBlocks.IECPLInstructionProxyData.TypeId, typeof(ModelBlocks.IECPLInstructionProxyData));
            // PLC data types, and the library interfaces of library blocks with their members.
            StandInCoreContext.DeclareType(ModelBlocks.UserTypeData.TypeId, typeof(ModelBlocks.UserTypeData), typeof(siblings::Siemens.Welrator.PlcLanguages.Utilities.Toolbox.BlockInterfaceBaseData));
            StandInCoreContext.DeclareType(Intl.InterfaceVersionRootData.TypeId, typeof(Intl.InterfaceVersionRootData));
            StandInCoreContext.DeclareType(Intl.InterfacePartData.TypeId, typeof(Intl.InterfacePartData));
            // The block model compares blocks by their source data, which it reads in the generic form of its attribute sets.
            StandInCoreContext.DeclareAttributeSets(typeof(ModelBlocks.CodeBlockData), typeof(ModelBlocks.IGeneralBlockSourceData));
            if (!StandInCoreObject.GenericAttributeSetInterfaces.Contains(typeof(ModelBlocks.IGenericAttributeSet))) StandInCoreObject.GenericAttributeSetInterfaces.Add(typeof(ModelBlocks.IGenericAttributeSet));
            // A code block library type keeps its versions as copies of the block (its model type is the code block by-copy type).
            StandInCoreContext.DeclareType(StandInCodeBlockTypeData.TypeId, typeof(StandInCodeBlockTypeData), typeof(Libraries.CodeBlockDataByCopyTypeObject));
            StandInCoreLibAttributes.Register();
            StandInCoreLibObjectAttributes.Register();
            m_Library = Add(Siemens.Welrator.Lang.Consistency.Commands.LibraryData.TypeId, null, "Project library");
            ((StandInRootObjects)Persistence.RootObjects).Add("Library", m_Library);
            ((StandInCoreObject)StandInProxy.TargetOf(m_Library)).RootName = "Library";
            m_Library.GetAttributeSet<ICoreLibAttributes>().LibraryType = CoreLibraryRootType.ProjectLibrary;
        }

        /// <summary>Adds the block imported from an SCL file to the project library as a type, as the host does when the user makes a
        /// type of it and uses it on PLC_1: the type (named as the block), its version V 1.0.0 (final) holding a copy of the block,
        /// and the version's instance in the program blocks of PLC_1 (named as the block). A type of that name gets a new version
        /// (V 1.0.1, ...: final, finalized after its others, without instances). Returns the version.</summary>
        public ICoreObject AddLibraryType(string file)
        {
            string name = Path.GetFileNameWithoutExtension(file);
            ICoreObject type = ((ICoreObjectCollection)m_Library.GetChildren()).Cast<ICoreObject>().FirstOrDefault(t => t.GetName() == name);
            ICoreObject version;
            ICoreObject block = null, instance = null;
            if (type == null)
            {
                type = StandInLibraryType.Add(m_Library, "V 1.0.0", added => block = AddSclBlock(file, added));
                type.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId = Guid.NewGuid();
                version = ((ICoreObjectCollection)type.GetLinkedObjects(Libraries.CodeBlockDataByCopyTypeObject.TypeObjectToVersionObject)).Cast<ICoreObject>().Single();
                instance = AddSclBlock(file, m_BlocksFolder);
                version.AddLink(Libraries.CodeBlockDataByCopyVersionObject.IsTypeOf, instance);
            }
            else
            {
                var versions = ((ICoreObjectCollection)type.GetLinkedObjects(Libraries.CodeBlockDataByCopyTypeObject.TypeObjectToVersionObject)).Cast<ICoreObject>().ToList();
                version = Store.CreateObject(((StandInCoreObject)StandInProxy.TargetOf(versions[0])).GetTypeId(), type, "V 1.0." + versions.Count);
                version.AddLink(CoreLibraryObject.VisibleParts, block = AddSclBlock(file, version));
                type.AddLink(Libraries.CodeBlockDataByCopyTypeObject.TypeObjectToVersionObject, version);
                version.GetAttributeSet<IVersionInfo>().VersionGuid = Guid.NewGuid();
            }
            string[] number = version.GetName().Substring(2).Split('.');
            version.GetAttributeSet<IVersionInfo>().Version = new Version(int.Parse(number[0]), int.Parse(number[1]), int.Parse(number[2]));
            version.GetAttributeSet<IVersionInfo>().FinalizationTime = DateTime.UtcNow;
            version.GetAttributeSet<ICoreLibObjectAttributes>().State = Libraries.CoreLibObjectState.Final;
            // The version's block and its instance are of the type and the version.
            foreach (ICoreObject typed in new[] { block, instance }.Where(o => o != null))
            {
                typed.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId = type.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId;
                typed.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId = (Guid)version.GetAttributeSet<IVersionInfo>().VersionGuid;
            }
            return version;
        }

        /// <summary>Uses a type of the system library (by name) on PLC_1, whose firmware holds the given system blocks (SFB&lt;n&gt;=&lt;version&gt;),
        /// as the host does when the user drops the type into the PLC's program: the PLC library service copies the type into the
        /// project library and its block into the PLC. With an SCL file, the block of the type's copy is the block imported from the
        /// file (of the same type version and part), as a copy that no longer matches the system library. Returns the type's copy.</summary>
        public ICoreObject AddSystemLibraryType(string name, params string[] systemBlocksAndFile)
        {
            var service = (Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService)Context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            ICoreObject type = service.CopyPlcLibraryObjectToProject(FindSystemLibraryElement(name, systemBlocksAndFile), m_Plc, true).GetLinkedObject(CoreObject.IsDerivedFrom);
            // The copied blocks get the block logic of their language.
            foreach (ICoreObject copied in Below(m_Library).Concat(Below(m_Plc)).Where(o => o.IsTypeOf(typeof(ModelBlocks.CodeBlockData)) && o.GetBusinessLogicBlock() == null).ToList())
            {
                var data = copied.GetAttributeSet<ModelBlocks.IGeneralBlockSourceData>();
                AddBlockLogic(copied, (string)data.BlockType.ToString(), (ModelBlocks.ProgrammingLanguage)data.BlockLanguage, null);
            }
            foreach (string file in systemBlocksAndFile.Where(f => f.EndsWith(".scl", StringComparison.OrdinalIgnoreCase)))
            {
                ICoreObject part = type.GetLinkedObject(ModelBlocks.CoreLibraryObject.VisibleParts);
                ICoreObject block = AddSclBlock(file, type);
                block.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId = part.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId;
                block.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId = part.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId;
                block.GetAttributeSet<ModelBlocks.IGeneralBlockSourceData>().OriginalPartName = part.GetAttributeSet<ModelBlocks.IGeneralBlockSourceData>().OriginalPartName;
                foreach (object relation in new object[] { ModelBlocks.CoreLibraryObject.VisibleParts, ModelBlocks.CoreLibraryObject.Parts })
                {
                    type.RemoveLink(relation, part);
                    type.AddLink(relation, block);
                }
                part.Delete();
            }
            return type;
        }

        /// <summary>Adds a PLC data type to the PLC data types of PLC_1, an instance of a library type (its type and version GUIDs), whose
        /// library interface has a member of each of the given system library types (PLC_1's firmware holds the given system blocks,
        /// SFB&lt;n&gt;=&lt;version&gt;): the member names the type's block by its part name and version and is an instance of it. Returns the data type.</summary>
        public ICoreObject AddDataType(string name, params string[] systemTypesAndBlocks)
        {
            ICoreObject folder = m_Plc.GetPlcDataTypesFolder();
            ICoreObject dataType = Add(ModelBlocks.UserTypeData.TypeId, folder, name);
            folder.AddLink(FolderData.AggregatedElements, dataType);
            m_Plc.AddLink(siblings::Siemens.Welrator.Lang.Model.Structures.TargetData.InverseTarget, dataType);
            dataType.AddLink(CoreObject.Target, m_Plc);
            AddBlockLogic(dataType, "UDT", ModelBlocks.ProgrammingLanguage.NotSet, null);
            dataType.GetAttributeSet<ICoreTypeObjectAttributes>().TypeObjectId = Guid.NewGuid();
            dataType.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId = Guid.NewGuid();
            ICoreObject iface = Store.CreateObject(Intl.InterfaceVersionRootData.TypeId, dataType, name);
            dataType.AddLink(siblings::Siemens.Welrator.PlcLanguages.Utilities.Toolbox.BlockInterfaceBaseData.CurrentLibraryInterface, iface);
            foreach (string type in systemTypesAndBlocks.Where(t => !t.Contains("=")))
            {
                ICoreObject part = ((ICoreObject)FindSystemLibraryElement(type, systemTypesAndBlocks).CoreObject).GetLinkedObject(ModelBlocks.CoreLibraryObject.Parts);
                ICoreObject member = Store.CreateObject(Intl.InterfacePartData.TypeId, iface, type);
                ((siblings::Siemens.Welrator.Lang.Model.Structures.IInterfaceLibraryData)StandInAttributeValues.Attach(member, typeof(siblings::Siemens.Welrator.Lang.Model.Structures.IInterfaceLibraryData))).PartName = part.GetName();
                member.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId = part.GetAttributeSet<ICoreTypeObjectAttributes>().VersionId;
                member.AddLink(CoreObject.IsInstanceOf, part);
            }
            return dataType;
        }

        /// <summary>A type of the system library (by name) for PLC_1, whose firmware holds the given system blocks (SFB&lt;n&gt;=&lt;version&gt;), as the PLC library service finds it.</summary>
        private Siemens.Welrator.PlcLanguages.BlockLogic.IPLCLibraryElement FindSystemLibraryElement(string name, IEnumerable<string> systemBlocks)
        {
            m_Plc.SetExpandoAttribute(siblings::Siemens.Welrator.PlcLanguages.BlockLogic.StandInTargetInfo.SystemBlocksAttribute, string.Join(" ", systemBlocks.Where(b => b.Contains("="))));
            Part015.AttachTargetInfo(Context, m_Plc);
            var service = (Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService)Context.Load("Siemens.Welrator.PlcLanguages.BlockLogic.PLCLibraryService");
            var element = service.FindPlcLibraryElement(name, m_Plc, Siemens.Welrator.PlcLanguages.BlockLogic.LibraryElementNamespace.Default);
            if (element == null) throw new ArgumentException("The system library has no type " + name + " for PLC_1");
            return element;
        }

        private static IEnumerable<ICoreObject> Below(ICoreObject parent)
        {
            return ((ICoreObjectCollection)parent.GetChildren()).Cast<ICoreObject>().SelectMany(c => new[] { c }.Concat(Below(c)));
        }

        /// <summary>Adds a master copy of a PLC to the project library (named as the PLC, PLC_&lt;instruction&gt;) whose program uses a
        /// library instruction: its program blocks hold the instruction (named as the block imported from the first SCL file) with that
        /// block as its part, the instruction's proxy derived from it, and the linked copy of the part (the block imported from the
        /// second file) derived from the proxy, as a library instruction is copied into what uses it. Returns the linked copy.</summary>
        public ICoreObject AddLibraryInstruction(string partFile, string copyFile)
        {
            ICoreObject copy = null;
            Siemens.Welrator.Lang.Model.OOP.StandInLibrary.AddMasterCopy(m_Library, masterCopy =>
            {
                ICoreObject folder;
                ICoreObject plc = AddPlc(masterCopy, "PLC_" + Path.GetFileNameWithoutExtension(partFile), out folder);
                ICoreObject instruction = Add(ModelBlocks.IECPLInstructionData.TypeId, folder, Path.GetFileNameWithoutExtension(partFile));
                ICoreObject part = AddSclBlock(partFile, instruction);
                part.GetAttributeSet<ModelBlocks.IGeneralBlockSourceData>().OriginalPartName = part.GetName();
                instruction.AddLink(ModelBlocks.CoreLibraryObject.Parts, part);
                ICoreObject proxy = Add(ModelBlocks.IECPLInstructionProxyData.TypeId, folder, instruction.GetName());
                proxy.AddLink(CoreObject.IsDerivedFrom, instruction);
                copy = AddSclBlock(copyFile, folder);
                copy.AddLink(CoreObject.IsDerivedFrom, proxy);
                copy.GetAttributeSet<ModelBlocks.IGeneralBlockSourceData>().OriginalPartName = part.GetName();
                ((StandInCoreObject)StandInProxy.TargetOf(copy)).LibElement = true;
                return plc;
            });
            return copy;
        }
    }
}
