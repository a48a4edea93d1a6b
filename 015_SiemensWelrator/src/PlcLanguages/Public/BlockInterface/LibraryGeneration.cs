// Own types of the library generation: a library block's reference (the version of its library element and its part
// name, the key the generation registers it under) and what a lookup of a reference finds.
using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;

namespace Siemens.Welrator.PlcLanguages.Public.BlockInterface
{
    /// <summary>A reference to a library block: its element's type and version, its part name, its version and compiler switch.</summary>
    public partial class LibBlockRef
    {
        public LibBlockRef(object typeId, object versionGuid, object partName, object version, object compilerSwitch)
        {
            TypeId = typeId as PlcLibElementTypeId;
            VersionGuid = versionGuid as PlcLibElementVersionId;
            PartName = (string)partName;
            Version = (string)version;
            CompilerSwitch = (string)compilerSwitch;
        }

        public LibBlockRef(PlcLibElementVersionId versionGuid, string partName, object version, object compilerSwitch)
            : this(null, versionGuid, partName, version, compilerSwitch) { }

        /// <summary>A reference to a data type of an element version by its name.</summary>
        public LibBlockRef(PlcLibElementVersionId versionGuid, string dataTypeName) : this(null, versionGuid, dataTypeName, null, null) { }

        public PlcLibElementTypeId TypeId { get; private set; }
        public PlcLibElementVersionId VersionGuid { get; private set; }
        public string PartName { get; private set; }
        public string Version { get; private set; }
        public string CompilerSwitch { get; private set; }

        /// <summary>The key of the block: "&lt;version id&gt;:&lt;part name&gt;".</summary>
        public string BlockLookup() { return VersionGuid + ":" + PartName; }

        /// <summary>The reference a key ("&lt;version id&gt;:&lt;part name&gt;") stands for; null for any other text.</summary>
        public static LibBlockRef ParseReference(string libElementLookup)
        {
            int colon = libElementLookup == null ? -1 : libElementLookup.IndexOf(':');
            Guid version;
            if (colon <= 0 || !Guid.TryParse(libElementLookup.Substring(0, colon), out version)) return null;
            return new LibBlockRef(new PlcLibElementVersionId(version), libElementLookup.Substring(colon + 1), null, null);
        }

        /// <summary>The reference of a library block: its type attributes and its part name (its original part name, else its name).</summary>
        public static LibBlockRef Retrieve(ICoreObject coreObject)
        {
            var type = coreObject.GetAttributeSet<ICoreTypeObjectAttributes>();
            string partName = coreObject.TryGetAttributeSet<Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>()?.OriginalPartName;
            return new LibBlockRef(new PlcLibElementTypeId(type.TypeObjectId), new PlcLibElementVersionId(type.VersionId), string.IsNullOrEmpty(partName) ? coreObject.GetName() : partName, null, null);
        }
    }
}

namespace Siemens.Welrator.Lang.Toolbox.ApplicationContext
{
    using Siemens.Welrator.PlcLanguages.Public.BlockInterface;

    /// <summary>What a lookup of a library block finds: the block, its name and its reference.</summary>
    public partial class LookupResult
    {
        public LookupResult(object block, object name, LibBlockRef libRef)
        {
            Block = (Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject)block;
            Name = (string)name;
            LibRef = libRef;
        }

        public Siemens.Welrator.PlcLanguages.BlockLogic.IIECPLObject Block { get; private set; }
        public string Name { get; private set; }
        public LibBlockRef LibRef { get; private set; }
    }
}
