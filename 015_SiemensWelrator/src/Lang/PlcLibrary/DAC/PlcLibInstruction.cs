/*
 * Wraps one library instruction object so that a PLC library caller can choose and copy one of its
 * concrete implementation parts. The static factories inspect the incoming object's block class or
 * core type id. They return either a plain PlcLibElement or a PlcLibInstruction, and a target
 * mismatch or an unknown type throws. The constructors store the instruction, an optional proxy
 * and optional lookup criteria. The criteria constructor immediately runs FindConcretePart, which
 * tries the single-implementation path before the general implementation table. The lazily built
 * Implementations table can set m_PartName as a side effect, and SetPart searches proxy parts,
 * visible parts, dependent instructions and then the library service. CopyToPlc creates a proxy
 * when none exists, copies the chosen part and caches each dependency proxy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.DomainModel;
using CoreLibraryObject = Siemens.Welrator.Lang.Model.Blocks.CoreLibraryObject;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.Lang.Model.Idents;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.Lang.PlcLibrary.DOL;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal.Meta;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PlcLibrary.Meta;
using Siemens.Welrator.Lang.Public;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using static Siemens.Welrator.PlcLanguages.BlockLogic.LcsResourceManager;
using Siemens.Welrator.PlcLanguages.Public.BlockInterface;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    /// <summary>
    /// m_Instruction is the library instruction that names, versions and the generic interface are
    /// read from. m_InstructionProxy is the object derived from it on the project side, and it is
    /// null until a constructor or CopyToPlc supplies one.
    /// </summary>
    internal sealed class PlcLibInstruction : PlcLibElement, IPlcLibInstruction, IServiceProvider, IPlcLibInstructionTestInspection
    {
        private readonly IPlcLibServiceProvider m_LibAccess;
        private readonly ICoreObject m_Instruction;
        /// <summary>
        /// Null unless the criteria constructor was used, so every read except a guarded one goes
        /// through the ?. operator.
        /// </summary>
        private readonly LookupCriteria m_ConcretePartCriteria;
        /// <summary>
        /// Not readonly, because CopyToPlc assigns the proxy returned by the library service when
        /// none was given.
        /// </summary>
        private ICoreObject m_InstructionProxy;
        /// <summary>
        /// The chosen implementation part name. It can be set by a constructor, TryUsePart,
        /// ResolveImplementation or, as a side effect, by the Implementations getter.
        /// </summary>
        private string m_PartName;
        /// <summary>
        /// Lazy cache keyed by part name. SelectImplementation(BlockClass, int) replaces it, and
        /// ResolveImplementation may clear it.
        /// </summary>
        private PEDictionary<string, IImplementationDetails> m_Implementations;
        private PlcLibInstructionParam[] m_GenericParams;

        [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "iecplObject")]
        public static IPlcLibElement Create(IPlcLibServiceProvider libAccess, IIECPLObject iecplObject, LookupCriteria concretePartCriteria = null)
        {
            // Null input yields null rather than an exception.
            if (iecplObject == null)
                return null;

            // The PLC is passed on only when the object has a controller target, and that choice
            // decides which code-block branch below is taken.
            var plc = ((ITargetInfoProvider) iecplObject).ControllerTarget != null ? libAccess.PLC : null;
            var bt = iecplObject.Blocktype;
            // These block classes are wrapped as plain library elements, never as instructions.
            if ((bt == BlockClass.CodeBlock) || (bt == BlockClass.TypeInstance) || (bt == BlockClass.File) || (bt == BlockClass.TypeSdb))
            {
                return new PlcLibElement(plc, iecplObject);
            }

            if (iecplObject is ICodeBlock)
            {
                var iec = ((IBusinessLogicObject) iecplObject).CoreObject;
                // Without a target, the object the block is a visible part of becomes the
                // instruction itself, with no proxy.
                if (plc == null)
                    return new PlcLibInstruction(iec.GetLinkedObject(CoreObject.VisiblePartInverse), libAccess, iecplObject);

                var coreLibObj = iec.GetLinkedObject(CoreObject.IsDerivedFrom);
                if (concretePartCriteria != null)
                    return CreateCopyable(libAccess, coreLibObj, concretePartCriteria);
                // With a target, the block's IsDerivedFrom object is passed to the constructor
                // that treats it as the proxy and derives the instruction from it.
                return new PlcLibInstruction(libAccess, coreLibObj, iecplObject);
            }

            // Any non-code-block object with another block class is rejected here.
            throw new ArgumentException(string.Format("Unsupported type {0}", iecplObject), "iecplObject");
        }


        /// <summary>
        /// Dispatches on the core type id of the given object. A library type becomes a plain
        /// element, and an instruction proxy keeps itself as proxy while its IsDerivedFrom object
        /// becomes the instruction. An instruction is wrapped without a proxy, a code block reuses
        /// the proxy constructor, a general block source becomes a plain element, and anything else
        /// throws.
        /// </summary>
        public static IPlcLibElement CreateCopyable(IPlcLibServiceProvider libAccess, ICoreObject libElement, LookupCriteria concretePartCriteria)
        {
            if (libElement == null)
                return null;

            var tid = libElement.GetObjectType().Id;
            if (tid == IECPLLibraryTypeData.TypeId)
            {
                return new PlcLibElement(libAccess.PLC, new PLCLibraryElement(libElement, true));
            }
            if (tid == IECPLInstructionProxyData.TypeId)
            {
                return new PlcLibInstruction(libAccess, new PLCLibraryElement(libElement.GetLinkedObject(CoreObject.IsDerivedFrom), true), concretePartCriteria, libElement);
            }
            if (tid == IECPLInstructionData.TypeId)
            {
                return new PlcLibInstruction(libAccess, new PLCLibraryElement(libElement, true), concretePartCriteria, null);
            }
            if (tid == CodeBlockData.TypeId)
            {
                return new PlcLibInstruction(libAccess, libElement.GetLinkedObject(CoreObject.IsDerivedFrom), libElement.GetIECPLObject());
            }
            if (libElement.IsTypeOf(GeneralBlockSourceData.FullName))
            {
                return new PlcLibElement(libAccess.PLC, libElement.GetIECPLObject());
            }

            throw new ArgumentException($"Unsupported type {libElement}", "libElement");
        }


        /// <summary>
        /// Instructions are wrapped directly with no concrete part and no criteria, so they skip
        /// the target check. Every other type must have no target or the same controller target as
        /// the library's PLC.
        /// </summary>
        public static IPlcLibElement Create(IPlcLibServiceProvider libAccess, LookupByLibObject criteria)
        {
            var libElement = criteria.InstructionOrProxyOrLibElement;
            if (libElement == null)
                return null;
            var tid = libElement.GetObjectType().Id;

            if (tid == IECPLInstructionData.TypeId)
            {
                return new PlcLibInstruction(libElement, libAccess);
            }

            var target = libElement.GetTarget();
            if (target != null && target != libAccess.PLC.ControllerTarget)
                throw new ArgumentException(@"Invalid target", nameof(criteria));

            if (tid == IECPLInstructionProxyData.TypeId)
            {
                // The criteria object itself is passed as the concrete-part criteria, so its part
                // name and compiler steer FindConcretePart.
                return new PlcLibInstruction(libAccess, new PLCLibraryElement(libElement.GetLinkedObject(CoreObject.IsDerivedFrom), true), criteria, libElement);
            }
            if (tid == IECPLLibraryTypeData.TypeId)
            {
                // A library type is replaced by its first visible part and then handled by the
                // IIECPLObject factory.
                libElement = libElement.GetFirstLinkedObject(CoreLibraryObject.VisibleParts);
            }

            return Create(libAccess, libElement.GetIECPLObject());
        }

        private IPlcLibServiceProvider LibAccess
        {
            get { return m_LibAccess; }
        }

        private string PlcLibraryScope
        {
            get { return LibAccess.LibraryPLCFamily; }
        }

        private ICoreObject ControllerTarget
        {
            get { return LibAccess.PLC.ControllerTarget; }
        }

        /// <summary>
        /// Every field must be assigned before FindConcretePart runs at the end, because the
        /// resolution reads the instruction, the proxy and the criteria.
        /// </summary>
        private PlcLibInstruction(IPlcLibServiceProvider libAccess, IPLCLibraryElement libElement, LookupCriteria concretePartCriteria, ICoreObject instructionProxy = null)
            : base(libAccess.PLC, libElement, false)
        {
            if (concretePartCriteria == null)
                throw new ArgumentNullException(@"concretePartCriteria");
            m_LibAccess = libAccess;
            m_Instruction = libElement.CoreObject;
            m_InstructionProxy = instructionProxy;
            m_ConcretePartCriteria = concretePartCriteria;

            FindConcretePart();
        }

        /// <summary>
        /// The proxy is mandatory here, the instruction is taken from it, and the element is marked
        /// as copyable from the library.
        /// </summary>
        public PlcLibInstruction(IPlcLibServiceProvider libAccess, ICoreObject instructionProxy, IIECPLObject libElement)
            : base(libAccess.PLC)
        {
            if (instructionProxy == null)
                throw new ArgumentNullException("instructionProxy");
            m_LibAccess = libAccess;
            m_InstructionProxy = instructionProxy;
            m_Instruction = instructionProxy.GetLinkedObject(CoreObject.IsDerivedFrom);
            Location = Location.CopyableFromLib;
            SetConcretePart(libElement);
        }

        /// <summary>
        /// Has no criteria, so TypeOfCompiler falls back to its default and Implementations has no
        /// preferred part name.
        /// </summary>
        public PlcLibInstruction(ICoreObject instruction, IPlcLibServiceProvider libAccess, IIECPLObject libElement = null)
        {
            m_LibAccess = libAccess;
            m_Instruction = instruction;
            SetConcretePart(libElement);
        }

        /// <summary>
        /// The service provider comes from casting plc.PlcLibrary to PlcLibTargetAccessor.
        /// libElement must not be null because its name becomes the part name.
        /// </summary>
        public PlcLibInstruction(IPLCInfo plc, ICoreObject instructionProxy, IIECPLObject libElement)
            : base(plc, libElement)
        {
            m_LibAccess = ((PlcLibTargetAccessor) plc.PlcLibrary).ServiceProvider;
            m_InstructionProxy = instructionProxy;
            m_Instruction = instructionProxy.GetLinkedObject(CoreObject.IsDerivedFrom);
            m_PartName = libElement.Name;
        }

        /// <summary>
        /// The single-implementation path runs first, and the implementation table is consulted
        /// only when that path finds nothing.
        /// </summary>
        private void FindConcretePart()
        {
            if (!ResolveSingeImplementation())
                ResolveImplementation();
            if (m_InstructionProxy != null)
            {
                // With a proxy, the element is copyable from the library once a sequence was found
                // or the resolved part has a controller target.
                if (IsConcreteSequence || ((ITargetInfoProvider) ConcretePart)?.PLC.ControllerTarget != null)
                    Location = Location.CopyableFromLib;
            }
        }

        /// <summary>
        /// Applies only when the instruction's single-implementation expando is true. It tries the
        /// proxy's first derived object before the instruction's visible parts, and the first part
        /// that TryUsePart accepts wins.
        /// </summary>
        private bool ResolveSingeImplementation()
        {
            if (!m_Instruction.GetExpandoAttribute<bool>(SingleImplementationOnlyExpando))
                return false;

            var scope = PlcLibraryScope;

            var element = m_InstructionProxy?.GetFirstLinkedObject(CoreObject.DerivesTo);
            // A hit through the proxy also marks the element as copyable. A hit among the visible
            // parts does not, and FindConcretePart decides that later.
            if (element != null && TryUsePart(element, scope))
            {
                Location = Location.CopyableFromLib;
                return true;
            }

            var sources = m_Instruction.EnumerateLinkedObjects(IECPLInstructionData.VisibleParts).ToArray();
            // Walks from the last source to the first, so with three sources the indices tried are
            // 2, 1 and 0.
            for (var i = sources.Length; --i >= 0;)
            {
                var source = sources[i];
                if (!source.IsTypeOf(GeneralBlockSourceData.FullName))
                    continue;
                if (TryUsePart(source, scope))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Accepts a part only if its library root's Version attribute, split on ';' or ',' with
        /// empty entries dropped, lists the current PLC family exactly. For example, "A;B,,C" gives
        /// A, B and C. The compiler must also match the criteria when the criteria name one.
        /// </summary>
        private bool TryUsePart(ICoreObject part, string scope)
        {
            var root = InterfaceModelHelper.GetLibraryRootPart(part);
            var libData = root?.GetAttributeSet<IInterfaceLibraryData>();
            var splitChars = new[] {';', ','};
            var targetPlcFams = libData?.Version.Split(splitChars, StringSplitOptions.RemoveEmptyEntries);
            // *before* Compiler version bug the attribute Version was V13.0 or V13.0.1.0 and it is acutally a PLCFamilyName ...
            if (libData != null && targetPlcFams != null && targetPlcFams.Contains(scope))
            {
                // Null criteria or a null compiler in the criteria accept any compiler.
                if (m_ConcretePartCriteria?.TypeOfCompiler == null  ||  m_ConcretePartCriteria.TypeOfCompiler == libData.Compiler)
                {
                    m_PartName = part.GetAttributeSet<IGeneralBlockSourceData>().OriginalPartName;
                    SetConcretePart(part.GetIECPLObject());
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reading Implementations first guarantees that m_Implementations is non-null for the
        /// direct field accesses below. With exactly one entry the getter has already set
        /// m_PartName.
        /// </summary>
        private void ResolveImplementation()
        {
            var implementations = Implementations;
            if (implementations.Count == 0)
                return;
            if (1 < implementations.Count)
            {
                // With several implementations, the criteria's part name wins only when it is an
                // existing key.
                var preferedName = m_ConcretePartCriteria?.ConcretePartName;
                if (preferedName != null && m_Implementations.ContainsKey(preferedName))
                    m_PartName = preferedName;
            }

            if (m_PartName == null)
            {
                // In actual compiler versions we declared singel implementation intruction but
                // insist on unstable old compilers (V13 SP1 Lts) to force a selection based
                // on a single existing implementation dependence tree.
                var first = m_Implementations.Values.First().PartName;
                // Example: two entries that both report the sequence part name X select X. Mixed
                // names, or a non-sequence name, leave no part chosen and no concrete part set.
                if (PlcLibMetaUtilities.IsSequence(first) && m_Implementations.Values.All(c => c.PartName == first))
                    m_PartName = first;
                else
                    return;
            }

            var impl = m_Implementations.TryGetValue(m_PartName);
            // Clearing the cached dictionary, instead of nulling it, keeps the getter from
            // rebuilding it, so later callers see an empty implementation set.
            if ((impl != null) && (impl.Data == "Block_SDT"))
            {
                Implementations.Clear();
                return;
            }
            SetPart(m_PartName);
        }

        /// <summary>
        /// Search order: parts derived from the proxy, the instruction's visible parts, the visible
        /// parts of each DependsOn instruction, and finally the library service. If every search
        /// fails, nothing changes.
        /// </summary>
        private void SetPart(string partName)
        {
            var part = FindPartBelowPlc(partName) ?? m_Instruction.FindByName(IECPLInstructionData.VisibleParts, partName);
            if (part == null) // check VisiblePart of Sub instructions
            {
                foreach (var sub in m_Instruction.EnumerateLinkedObjects(IECPLInstructionData.DependsOn))
                {
                    part = sub.FindByName(IECPLInstructionData.VisibleParts, partName);
                    if (part != null)
                        break;
                }
            }
            if (part == null)
            {
                var plc = ControllerTarget;
                var libSvc = plc.GetCommonService<IPLCLibraryService>();
                part = libSvc.GetPartFromIECPLInstruction(m_Instruction, partName, plc);
            }
            if (part == null)
                return;
            var iecpl = part.GetIECPLObject();
            // A part without an IECPL object does not set a concrete part. Instead,
            // IsConcreteSequence records whether it is exactly a sequence.
            if (iecpl != null)
                SetConcretePart(iecpl);
            else
                IsConcreteSequence = part.IsExactTypeOf(IECPLSequence.TypeId);
        }

        /// <summary>
        /// Matches the objects derived from the proxy by their original part name, and returns null
        /// when there is no proxy.
        /// </summary>
        private ICoreObject FindPartBelowPlc(string partName)
        {
            if (m_InstructionProxy == null)
                return null;
            foreach (var proxy in m_InstructionProxy.EnumerateLinkedObjects(IECPLInstructionProxyData.DerivesTo))
            {
                var data = proxy.TryGetAttributeSet<IGeneralBlockSourceData>();
                if (data != null && data.OriginalPartName == partName)
                    return proxy;
            }
            return null;
        }


        #region IPlcLibInstruction Members
        public override PlcLibraryId InstructionGroupId
        {
            get
            {
                var at = m_Instruction.GetAttributeSet<ICoreLibObjectAttributes>();
                // Uses the first 36 characters of the original library attribute, so a shorter
                // value makes Substring throw.
                return new PlcLibraryId(at.OriginalLibrary.Substring(0, 36));
            }
        }

        /// <summary>
        /// Built once and cached. Parameters in an undefined section are skipped, and each other
        /// parameter defaults to cardinality 1..1. If its Cardinality names a template parameter of
        /// cardinality type, that parameter's Min and Max are used, so a reference to N with N
        /// ranging 1 to 8 yields 1..8.
        /// </summary>
        PlcLibInstructionParam[] IPlcLibInstruction.GenericInterface
        {
            get
            {
                if (m_GenericParams == null)
                {
                    var gi = m_Instruction.GetAttributeSet<IGenericInterfaceData>();
                    var tps = gi.TemplateParameter;
                    var libParms = gi.LibParameter;
                    var res = new List<PlcLibInstructionParam>(libParms.Count);
                    for (var i = 0; i < libParms.Count; i++)
                    {
                        var libTp = libParms[i];
                        if (libTp.Section == Section.Undefined)
                            continue;
                        uint minCard = 1;
                        uint maxCard = 1;
                        if (!String.IsNullOrEmpty(libTp.Cardinality))
                        {
                            for (var k = 0; k < tps.Count; k++)
                            {
                                var tp = tps[k];
                                if (tp.Name != libTp.Cardinality || tp.Type != TemplateType.Cardinality)
                                    continue;
                                minCard = Convert.ToUInt32(tp.Min);
                                maxCard = Convert.ToUInt32(tp.Max);
                                break;
                            }
                        }
                        res.Add(new PlcLibInstructionParam(libTp, minCard, maxCard, libTp.Cardinality));
                    }
                    m_GenericParams = res.ToArray();
                }
                return m_GenericParams;
            }
        }

        /// <summary>
        /// A criteria part name equal to the instruction's display name counts as no preference. A
        /// single result also sets m_PartName, so reading this property can change PartName.
        /// </summary>
        private PEDictionary<string, IImplementationDetails> Implementations
        {
            get
            {
                if (m_Implementations != null)
                    return m_Implementations;
                var preferedPartName = ConcretePartNameCriteria == DisplayName ? null : ConcretePartNameCriteria;
                m_Implementations = PlcLibMetaUtilities.RetrieveImplementations(m_Instruction, PlcLibraryScope, preferedPartName, TypeOfCompiler);
                if (m_Implementations.Count == 1)
                    m_PartName = m_Implementations.Keys.First();
                return m_Implementations;
            }
        }

        IDictionary<string, IImplementationDetails> IPlcLibInstruction.Implementations
        {
            get { return Implementations; }
        }

        private string ConcretePartNameCriteria
        {
            get { return m_ConcretePartCriteria?.ConcretePartName; }
        }

        /// <summary>
        /// Without criteria or a compiler in them, a fixed default compiler name is used for
        /// implementation lookup.
        /// </summary>
        public string TypeOfCompiler
        {
            get { return m_ConcretePartCriteria?.TypeOfCompiler ?? "Siemens.Welrator.IECPL"; }
        }

        /// <summary>
        /// The detail must belong to this instruction, either by its part name as a key or by the
        /// same value in the table. Otherwise it throws before any part is set.
        /// </summary>
        public void SelectImplementation(IImplementationDetails concreteImplementation)
        {
            if (concreteImplementation == null)
                throw new ArgumentNullException("concreteImplementation");
            var partName = concreteImplementation.PartName;
            if (!Implementations.ContainsKey(partName) && !Implementations.ContainsValue(concreteImplementation))
                throw new ArgumentException(@"A implementation detail " + partName + " from another instruction?", "concreteImplementation");
            SetPart(partName);
        }

        /// <summary>
        /// Does nothing once a part name is chosen. Otherwise it replaces the cached table with a
        /// lookup by block class and number, and sets a part only when exactly one implementation
        /// matches.
        /// </summary>
        internal void SelectImplementation(BlockClass bt, int blockNumber)
        {
            if (!m_PartName.IsNullOrEmpty())
                return;

            m_Implementations = PlcLibMetaUtilities.RetrieveImplementations(m_Instruction, PlcLibraryScope, bt, blockNumber, TypeOfCompiler);
            if (m_Implementations != null && m_Implementations.Count == 1)
                SetPart(m_Implementations.Keys.First());
        }

        IIECPLObject IPlcLibInstruction.CopyToPlc(IImplementationDetails concreteImplementation)
        {
            SelectImplementation(concreteImplementation);
            return CopyToPlc();
        }

        public bool HasInstructionProxy
        {
            get { return m_InstructionProxy != null; }
        }

        public bool IsConcreteSequence { get; private set; }

        /// <summary>
        /// An instruction counts as a safety instruction when its library element type expando is
        /// "F", compared case-insensitively.
        /// </summary>
        bool IPlcLibInstruction.IsSafetyInstruction
        {
            get
            {
                var type = m_Instruction.GetExpandoAttribute<string>("IecplLibraryElementType");
                return "F".Equals(type, StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Looks up the version info by this instruction's version id, and returns an empty string
        /// when no entry exists.
        /// </summary>
        public MultiLanguageString ToolTip
        {
            get
            {
                var vinfos = LibAccess.Meta.PlcInfo.VersionGuidVersionInfoHt;
                var vinfo = vinfos.TryGetValue((Guid) VersionGuid);
                return vinfo?.GetToolTip() ?? new MultiLanguageString("");
            }
        }

        /// <summary>
        /// Yields null when no concrete part is set.
        /// </summary>
        public string LibraryPartDisplayName
        {
            get { return ((IExpandoAttributeAccess) ConcretePart)?.GetExpandoDataRaw("LibraryPartDisplayName", (string)null); }
        }

        public override string DisplayName
        {
            get { return m_Instruction.GetName(); }
        }

        public override string PartName
        {
            get { return m_PartName ?? base.PartName; }
        }

        public override Version Version
        {
            get
            {
                var at = m_Instruction.GetAttributeSet<ICoreLibTypeAttributes>();
                return new Version(at.MajorVersion, at.MinorVersion, at.SubminorVersion);
            }
        }

        public override PlcLibElementTypeId TypeGuid
        {
            get { return new PlcLibElementTypeId(InstructionAttributes.TypeObjectId); }
        }

        public override PlcLibElementVersionId VersionGuid
        {
            get { return new PlcLibElementVersionId(InstructionAttributes.VersionId); }
        }

        private ICoreTypeObjectAttributes InstructionAttributes
        {
            get { return m_Instruction.GetAttributeSet<ICoreTypeObjectAttributes>(); }
        }

        /// <summary>
        /// Without a concrete part, the reference carries no part name or compiler switch, and the
        /// version has three fields such as 1.2.3. With a part, the base reference is rebuilt only
        /// when its version id differs from the instruction's, keeping its part name and compiler
        /// switch.
        /// </summary>
        public override LibBlockRef LibBlockRef
        {
            get
            {
                if (ConcretePart == null)
                    return new LibBlockRef(TypeGuid, VersionGuid, null, Version.ToString(3), null);
                var res = base.LibBlockRef;
                var vg = VersionGuid;
                if (vg != res.VersionGuid)
                    res = new LibBlockRef(TypeGuid, vg, res.PartName, Version.ToString(3), res.CompilerSwitch);
                return res;
            }
        }
        #endregion

        #region protected members
        /// <summary>
        /// Returns null if no proxy can be created, if the fallback part is not a code block or if
        /// the copy fails.
        /// </summary>
        protected override IIECPLObject CopyToPlc(bool switchVersion)
        {
            var libSvc = PLC.Services.Get<IPLCLibraryService>();
            var plc = PLC.ControllerTarget;
            if (m_InstructionProxy == null)
            {
                m_InstructionProxy = libSvc.CopyPlcLibraryObjectToProject(LibElement, plc, switchVersion);
                if (m_InstructionProxy == null)
                    return null;
            }
            // Online and card reader targets skip the name lookup below and copy the concrete part
            // directly.
            var onlineSRC = plc.IsOnlineObject() || plc.IsCardReaderTarget();
            ICoreObject instructionToCopy = null;
            if (m_InstructionProxy != null && (!m_InstructionProxy.IsTRef) && (!onlineSRC)  &&  ConcretePart != null)
            {
                //find part from proxy
                var source = m_InstructionProxy.GetLinkedObject(InstructionData.IsDerivedFrom);
                // Looks for a visible part of the proxy's source with the same name as the
                // concrete part, and uses the first match.
                var visibleparts = source.GetLinkedObjects(LibraryTypeData.VisibleParts);
                foreach (ICoreObject part in visibleparts)
                {
                    if (part.GetName() == ConcretePart.Name)
                    {
                        instructionToCopy = part;
                        break;
                    }
                }
            }
            if (instructionToCopy == null)
            {
                if (!(ConcretePart is ICodeBlock))
                    return null;
                instructionToCopy = ((IBusinessLogicObject) ConcretePart).CoreObject;
            }
            ICoreObject instruction = libSvc.CopyLibraryPartToProject(instructionToCopy, m_InstructionProxy, plc, switchVersion);
            if (instruction == null)
                return null;

            // After a successful copy, each dependency of the proxy is cached by the version id
            // read from its generic interface data.
            foreach (ICoreObject p in m_InstructionProxy.EnumerateLinkedObjects(IECPLInstructionProxyData.DependsOn))
            {
                var apath = p.GetAttributeSet<IGenericInterfaceData>();
                m_LibAccess.DataAccess.CacheProxy(new PlcLibElementVersionId(apath.Version), p);
            }

            return instruction.GetIECPLObject();
        }

        protected override ICoreObject GetLibraryType()
        {
            return m_Instruction;
        }
        #endregion

        #region IPlcLibInstructionTestInspection Members
        ICoreObject IPlcLibInstructionTestInspection.Instruction
        {
            get
            {
                // When the proxy is stored in a different persistence than the instruction, the
                // proxy's own source is reported instead.
                if (m_InstructionProxy != null && m_InstructionProxy.Persistence != m_Instruction.Persistence)
                    return m_InstructionProxy.GetLinkedObject(CoreObject.IsDerivedFrom);
                return m_Instruction;
            }
        }
        #endregion

        #region IServiceProvider
        /// <summary>
        /// The data type serves as the key, returning the proxy or the instruction, and null for
        /// any other type.
        /// </summary>
        object IServiceProvider.GetService(Type serviceType)
        {
            if (serviceType == typeof(IECPLInstructionProxyData))
                return m_InstructionProxy;
            if (serviceType == typeof(IECPLInstructionData))
                return m_Instruction;
            return null;
        }
        #endregion

        #region Object Members

        [ExcludeFromCodeCoverage]
        public override string ToString()
        {
            var sb = new StringBuilder("'");
            sb.Append(DisplayName).Append("'");
            sb.Append("  V").Append(Version?.ToString(3));
            if (Location != Location.CopyableFromLib)
            {
                sb.Append("  [in PlcLib]");
                if (HasInstructionProxy)
                    sb.Append("[Proxy]");
            }
            sb.Append("  versionId=").Append(VersionGuid);
            if (PartName != null)
                sb.Append("  part=").Append(PartName);
            if (ConcretePart != null)
                sb.Append(" [").Append(ConcretePart.GetAbsoluteName()).Append("] ").Append(((IBusinessLogicObject) ConcretePart).CoreObject.Id);
            return sb.ToString();
        }

        #endregion
    }
}
