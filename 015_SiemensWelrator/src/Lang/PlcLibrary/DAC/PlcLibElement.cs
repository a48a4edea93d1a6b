/*
 * Wraps a PLC library element and exposes its library metadata (display name, version, type and
 * version ids, part name), read from library info that is cached whenever a concrete part is set.
 * The constructors decide the starting state: a PLC only, a library element still to be copied, an
 * object already in a PLC, or a part with its library info, reference and scopes supplied
 * directly. CopyToPlc copies a library element into the PLC project through the PLC's library
 * service, swaps in the created object as the concrete part and marks the location as PLC.
 * InstanceInfo passes the concrete part and its linked library type to
 * PlcLibElementInstanciateInfo, which reads expando data to work out instance naming, DB language
 * and target folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl;
using Siemens.Welrator.HwConfiguration.BusinessLogic.Iecpl._Enums;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Types;
using Siemens.Welrator.Lang.Model.Types.Advanced;
using Siemens.Welrator.Lang.NamedValueTypes.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PLInternal;
using Siemens.Welrator.Lang.Symbols.DOLExternal.Core.Types;
using Siemens.Welrator.Lang.Toolbox.DotNet;
using Siemens.Welrator.Lang.Types.DOLExternal.RuntimeId;
using Siemens.Welrator.Lang.Types.DOLExternal.Types;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.PLInternal;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Scl.Intrinsic;


namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    /// <summary>
    /// Represents plc library elements.
    /// </summary>
    internal class PlcLibElement : IPlcLibElement, IPlcLibraryInfo
    {
        internal const string SingleImplementationOnlyExpando = "SingleImplementationOnly";

        /// <summary>
        /// Cached library info, refreshed by SetConcretePart. DisplayName, Version, TypeGuid and
        /// VersionGuid dereference it directly and throw while it is null, whereas PartName, RId
        /// and OriginalPartNumber fall back to defaults.
        /// </summary>
        IPlcLibraryInfo m_LibInfo;
        /// <summary>
        /// Set by the four-argument constructor or filled lazily by the LibBlockRef getter.
        /// </summary>
        LibBlockRef m_LibRef;
        /// <summary>
        /// Only the PLC constructor (a one-element list holding the PLC's library family) and the
        /// four-argument constructor assign this; the other chains leave it null.
        /// </summary>
        readonly List<PlcFamily> m_PlcScopes;


        protected IPLCLibraryElement LibElement { get; private set; }


        protected PlcLibElement()
        {
            Location = Location.NoPlc;
        }

        /// <summary>
        /// The scope list starts with the PLC's own library family as its single entry.
        /// </summary>
        protected PlcLibElement(IPLCInfo plc)
        {
            if (plc == null)
                throw new ArgumentNullException("plc");
            PLC = plc;

            m_PlcScopes = new List<PlcFamily>() { PLC.VersionInfo.PlcLibraryFamily };
        }

        /// <summary>
        /// Chains to the PLC constructor so that scopes are set, then keeps the library element as
        /// the source for a later CopyToPlc.
        /// </summary>
        protected PlcLibElement(IPLCInfo plc, IPLCLibraryElement libElement, bool isType) : this(plc)
        {
            if (libElement == null)
                throw new ArgumentNullException("libElement");
            LibElement = libElement;
        }

        public PlcLibElement(IPLCInfo plc, IPLCLibraryElement libElement)
            : this(plc, libElement, true)
        {
            // The concrete part comes from the library element's datatype, so the metadata getters
            // read that object's library info.
            SetConcretePart(libElement.Datatype.GetIECPLObject());
        }

        public PlcLibElement(IPLCInfo plc, IIECPLObject libElement)
        {
            if (libElement == null)
                throw new ArgumentNullException("libElement");
            // The element must share the PLC's controller target. When plc is null, the element's
            // target must also be null.
            if (libElement.ControllerTarget != (plc == null ? null : plc.ControllerTarget))
                throw new ArgumentException("different target", "libElement");

            PLC = plc;
            Location = plc == null ? Location.NoPlc : Location.PLC;
            SetConcretePart(libElement);
        }


        /// <summary>
        /// The library info is taken as given rather than read from the part, and neither PLC nor
        /// Location is assigned here.
        /// </summary>
        public PlcLibElement(IIECPLObject libElement, IPlcLibraryInfo libInfo, LibBlockRef libRef, List<PlcFamily> plcScopes)
        {
            ConcretePart = libElement;
            m_LibInfo = libInfo;
            m_LibRef = libRef;
            m_PlcScopes = plcScopes;
        }



        #region IPlcLibElement

        public virtual string DisplayName
        {
            get { return m_LibInfo.DisplayName; }
        }


        public virtual Version Version
        {
            get { return m_LibInfo.Version; }
        }


        public virtual PlcLibElementTypeId TypeGuid
        {
            get { return m_LibInfo.TypeGuid; }
        }

        public virtual PlcLibElementVersionId VersionGuid
        {
            get { return m_LibInfo.VersionGuid; }
        }

        public virtual string PartName
        {
            get
            {
                return m_LibInfo?.PartName;
            }
        }

        public RId2 RId
        {
            get
            {
                return m_LibInfo?.RId ?? RId2.Undef;
            }
        }

        public int OriginalPartNumber
        {
            get
            {
                return m_LibInfo?.OriginalPartNumber ?? -1;
            }
        }


        public bool IsFwElement
        {
            get
            {
                // Without a resolved part there is no block class to inspect.
                if (ConcretePart == null)
                    throw new NotSupportedException();

                BlockClass c = ConcretePart.Blocktype;
                // Only OB, FC and FB blocks count as firmware elements. Every other block class
                // returns false.
                return (c == BlockClass.OB || c == BlockClass.FC || c == BlockClass.FB);
            }
        }


        public IPlcLibElementInstanciateInfo InstanceInfo
        {
            get
            {
                var m = ConcretePart;
                // Blocks whose class reports IsFunction get no instance info. The constructor also
                // throws if GetLibraryType returns null.
                return (m != null && !m.Blocktype.IsFunction()) ? 
                    new PlcLibElementInstanciateInfo(m, this.GetLibraryType()) :
                    null;
            }
        }


        #endregion


        public IPLCInfo PLC { get; }


        public IIECPLObject ConcretePart { get; internal set; }


        public Location Location { get; internal set; }


        public virtual LibBlockRef LibBlockRef
        {
            get
            {
                // The reference is resolved from the concrete part's core object on first access
                // and cached. This needs ConcretePart to be non-null.
                if (m_LibRef != null)
                    return m_LibRef;

                m_LibRef = LibBlockRef.Retrieve(ConcretePart.CoreObject);
                return m_LibRef;
            }
        }


        public List<PlcFamily> PlcScopes
        {
            get
            {
                return m_PlcScopes;
            }
        }


        public virtual PlcLibraryId InstructionGroupId
        {
            get
            {
                ICoreObject C = this.GetLibraryType();
                if (C == null)
                    return PlcLibraryId.Empty;

                var lia = C.GetAttributeSet<ICoreLibObjectAttributes>();
                // The id is the first 36 characters of OriginalLibrary. A shorter string makes
                // Substring throw.
                return new PlcLibraryId(lia.OriginalLibrary.Substring(0, 36));
            }
        }

        public IIECPLObject CopyToPlc()
        {
            // Takes the early path when the element is already in the PLC or there is nothing to
            // copy from. Outside the PLC, the existing part must already belong to this PLC, or
            // the call throws.
            if ((Location == Location.PLC) ||
                (PLC == null || LibElement == null))
            {
                if (Location != Location.PLC)
                    if (ConcretePart?.PLC != PLC)
                        throw new BlockLogicException($"Could not copy {this} to the PLC {PLC}!");

                return ConcretePart;
            }

            // The global ForceLibVersion flag decides whether the copy may switch versions.
            var created = CopyToPlc(GlobalContext.ForceLibVersion);
            // A result that is not GeneralBlockSourceData is rejected. Clearing LibElement sends
            // later calls through the early branch instead of copying again.
            if (created == null || !created.CoreObject.IsTypeOf(GeneralBlockSourceData.FullName))
            {
                LibElement = null;
                return null;
            }

            // Setting the part first refreshes the cached library info before the element is
            // flagged as living in the PLC.
            SetConcretePart(created);
            Location = Location.PLC;
            return created;
        }


        protected virtual bool CopyProxyToPlc(bool switchVersion)
        {
            // The base implementation does nothing and reports success. Subclasses may override
            // it.
            return true;
        }


        protected virtual IIECPLObject CopyToPlc(bool switchVersion)
        {
            // Needs a non-null PLC that provides an IPLCLibraryService.
            IPLCLibraryService service = PLC.Services.Get<IPLCLibraryService>();

            return service.CopyPlcLibraryObjectToProject(LibElement, PLC.ControllerTarget, switchVersion).GetIECPLObject();
        }

        protected virtual ICoreObject GetLibraryType()
        {
            // The link followed depends on location: VisiblePartInverse while not in a PLC,
            // IsDerivedFrom otherwise. The result is null when there is no part.
            return ConcretePart?.CoreObject.GetLinkedObject(
                (Location == Location.NoPlc) ? CoreObject.VisiblePartInverse : CoreObject.IsDerivedFrom);
        }

        /// <summary>
        /// sets the concrete part as well as the associated library infos
        /// </summary>
        protected void SetConcretePart(IIECPLObject part)
        {
            ConcretePart = part;
            // A null part also clears the cached info, so the unguarded metadata getters throw
            // afterwards.
            m_LibInfo = ConcretePart?.PlcLibraryInfo;
        }

        [ExcludeFromCodeCoverage]
        public override string ToString()
        {
            if (m_LibInfo == null)
                return " <no element selected>";

            var sb = new StringBuilder("'");
            sb.Append(m_LibInfo.DisplayName).Append("'");
            // The version is shown with three components, for example 2.1.0 becomes "V2.1.0".
            sb.Append("  V").Append(Version?.ToString(3));
            if (Location != PlcLibrary.DOLExternal.Location.PLC)
                sb.Append("  [in PlcLib]");
            sb.Append("  versionId=").Append(m_LibInfo.VersionGuid);
            if (m_LibInfo.PartName != null)
                sb.Append("  part=").Append(m_LibInfo.PartName);

            if (ConcretePart != null)
                sb.Append(" [").Append(ConcretePart.GetAbsoluteName()).Append("] ").Append(ConcretePart.CoreObject.Id);

            return sb.ToString();
        }
    }


    /// <summary>
    /// Derives instance-creation details from expando data on the library part and from an expando
    /// attribute of the library type.
    /// </summary>
    internal sealed class PlcLibElementInstanciateInfo : IPlcLibElementInstanciateInfo
    {
        private readonly IIECPLObject m_LibraryPart;
        private readonly ICoreObject m_LibraryType;

        public PlcLibElementInstanciateInfo(IIECPLObject libraryPart, ICoreObject libraryType)
        {
            if (libraryPart == null)
                throw new ArgumentNullException(nameof(libraryPart));
            if (libraryType == null)
                throw new ArgumentNullException(nameof(libraryType));

            m_LibraryPart = libraryPart;
            m_LibraryType = libraryType;
        }

        string IPlcLibElementInstanciateInfo.NamePrefix {
            get
            {
                string prefix = null;

                if (m_LibraryPart is ICodeBlock)
                {
                    // Only code blocks consult the display-name expando.
                    prefix = this.GetExpandoData<string>("LibraryPartDisplayName");
                }

                // Fallback order: the expando value, then the library info's display name, then
                // the part's plain name.
                prefix = prefix ?? m_LibraryPart.PlcLibraryInfo?.DisplayName ?? m_LibraryPart.Name;

                return prefix;
            }
        }

        bool IPlcLibElementInstanciateInfo.IsTechnologyObject
        {
            get
            {
                string elementType = m_LibraryType.GetExpandoAttribute<string>("IecplLibraryElementType");
                // Either of the two element-type values "TO" or "TA" marks a technology object.
                return elementType == "TO" || elementType == "TA";
            }
        }

        string IPlcLibElementInstanciateInfo.DBSubtypePostFix
        {
            get { return this.GetExpandoData<string>("LibraryDBSubtype"); }
        }

        ProgrammingLanguage IPlcLibElementInstanciateInfo.DBLanguage
        {
            get
            {
                ProgrammingLanguage language;
                string name = this.GetExpandoData<string>("LibraryDBCreationLanguage");
                // The parse result is ignored. A missing or unparsable name yields
                // default(ProgrammingLanguage).
                Enum.TryParse(name, out language);
                return language;
            }
        }

        Blocks.DOLExternal.SplFolder IPlcLibElementInstanciateInfo.Folder
        {
            get
            {
                var namedFolder = this.GetExpandoData<string>("LibraryDBSystemBlockFolder");
                switch (namedFolder)
                {
                    case "ProgramResourcesFolder":
                        return Blocks.DOLExternal.SplFolder.ProgramResources;
                    case "TechnologicalParamFolder":
                        return Blocks.DOLExternal.SplFolder.TechnologicalParams;
                    case null:
                        // With no expando, user data types go to Types and everything else goes to
                        // ProgramResources. Any unrecognised folder name also maps to Types.
                        return m_LibraryPart is IUserDataType
                            ? Blocks.DOLExternal.SplFolder.Types
                            : Blocks.DOLExternal.SplFolder.ProgramResources;
                    default:
                        return Blocks.DOLExternal.SplFolder.Types;
                }
            }
        }

        /// <summary>
        /// Reads expando data stored on the library part, passing default(T) as the fallback value
        /// (null for strings).
        /// </summary>
        private T GetExpandoData<T>(string expandoName) => m_LibraryPart.GetExpandoDataRaw(expandoName, default(T));
    }
}
