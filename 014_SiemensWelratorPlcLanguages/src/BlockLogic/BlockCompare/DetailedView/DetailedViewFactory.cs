/*
 * Builds a side-by-side property comparison tree for two core objects from view descriptions held
 * as XML manifest resources. The constructor parses those descriptions into root nodes once.
 * Create picks the root node for the left object's browsable type, then Initalize resolves the
 * right object (library type, version or master copy to its visible part) and collects scenario
 * flags into m_CommonScenario. AddContainer then walks the node tree recursively, and AddProperty
 * turns each visible property into a row with left and right read-only adapters and an optional
 * status icon. AddContainer and AddProperty read m_LeftElement, m_RightElement and
 * m_CommonScenario, which each Create call overwrites, so one instance serves one comparison at a
 * time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.CommonServices.Library;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hwcn.OMS;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Manageability.EventHandling.UpdateLastCompilationTimeStamp.Data.Internal;
using Siemens.Welrator.Lang.Blocks.DOLInternal.Plus.OB;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.Compare.DOL;
using Siemens.Welrator.Lang.Model.ProgUnit;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.PlcLanguages.BlockLogic.LibraryTypes;
using Siemens.Welrator.PlcLanguages.Compare.DOL;
using Siemens.Welrator.PlcLanguages.FingerprintService.DataBinding;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery;
using Siemens.Welrator.PlcLanguages.Fingerprints.Discovery.Extensions;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic;
using Siemens.Welrator.PlcLanguages.GraphBlockLogic.GraphProperties.PropertyItems;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Automation.Basics.Unification;
using Siemens.Welrator.Lang.Identification;
using Siemens.Welrator.PlcLanguages.ApplicationProtection;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.Internal;
using Siemens.Welrator.PlcLanguages.Utilities.PlatformSupportInternal;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView
{
    internal class DetailedViewFactory
    {
        private const string ViewDescriptionResourcePrefix = "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions";
        /// <summary>
        /// Marker value that AddProperty compares against each side's value string to decide
        /// whether a row is hidden; it has the same text as DummyNaPropertyAdapter, so a side
        /// forced to n.a. counts the same as a real n.a. value.
        /// </summary>
        private const string PropertyValueNaString = "n.a.";
        private const string PropertyValueDotString = "...";

        /// <summary>
        /// Description documents parsed in the constructor; the order of the resulting root nodes
        /// decides which description wins in GetResponsibleRootNode when more than one filter
        /// matches.
        /// </summary>
        private static readonly string[] ViewDescriptionResources =
        {
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.BlockDetailedView.xml",
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.TagTableDetailedView.xml",
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.PlcDetailedView.xml",
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.OOPClassDetailedView.xml",
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.UnitDetailedView.xml",
            "Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DetailedView.Descriptions.DocumentDetailedView.xml"
        };

        /// <summary>
        /// Shared stateless adapters, reused by every row that needs a fixed n.a., stars or dots
        /// value instead of the object's real property.
        /// </summary>
        private static readonly IPropertyAdapter DummyNaPropertyAdapter = new FixedStringValue("n.a.");

        private static readonly IPropertyAdapter StarsPropertyAdapter = new StarsValue();

        private static readonly IPropertyAdapter DotsPropertyAdapter = new FixedStringValue("...");
        private readonly Helper m_Helper;

        /// <summary>
        /// Top-level description nodes, fixed after construction; searched by
        /// GetResponsibleRootNode on each Create and read once for Criteria.
        /// </summary>
        private readonly Node<IDetailedViewElement>[] m_RootNodes;
        /// <summary>
        /// Set by Initalize for the current comparison; reset to null whenever Initalize rejects
        /// the pair.
        /// </summary>
        private DetailedViewComparisonElement m_LeftElement;
        private DetailedViewComparisonElement m_RightElement;
        private Dictionary<string, EqualityCriteriaGroup> m_Criteria;
        /// <summary>
        /// Flags describing the pair being compared, OR-ed together from both sides; visibility
        /// filters of the description elements are matched against it.
        /// </summary>
        private Filters m_CommonScenario;
        /// <summary>
        /// Computed from the right object only, and only when it is online; passed to each compared
        /// property's status icon unless the property has Options.Cnra.
        /// </summary>
        private bool m_IsOnlineReadProtected;

        /// <summary>
        /// Built on first access from all root nodes and cached; it depends only on the
        /// descriptions, not on the objects last compared.
        /// </summary>
        public Dictionary<string, EqualityCriteriaGroup> Criteria => m_Criteria ?? (m_Criteria = CreateCriteria(m_RootNodes));

        public DetailedViewFactory()
        {
            // ToArray materializes the parsed nodes while the provider is still alive, before the
            // using block disposes it.
            using (var provider = new ManifestResourceXmlDocumentProvider(Assembly.GetExecutingAssembly(), ViewDescriptionResources))
            {
                m_RootNodes = DetailedViewXmlParser.Parse(provider.Documents).ToArray();
            }

            m_Helper = new Helper();
        }

        /// <summary>
        /// C'tor only intended for unit tests.
        /// </summary>
        public DetailedViewFactory(System.Xml.XmlDocument detailedViewXml)
        {
            // Parses a single caller-supplied description instead of the embedded resources;
            // everything else matches the default constructor.
            m_RootNodes = DetailedViewXmlParser.Parse(new[]
            {
                detailedViewXml
            }).ToArray();
            m_Helper = new Helper();
        }

        /// <summary>
        /// Returns an empty collection when no root node fits the left object or Initalize rejects
        /// the pair. A null compareCriteria means no container is marked as ignored.
        /// </summary>
        public BrowsableCollection Create(ICoreObject left, ICoreObject right, IEnumerable<string> compareCriteria = null)
        {
            var view = new BrowsableCollection();
            // Only the left object's type selects the description; the right object is assumed to
            // be comparable under it.
            var rootNode = GetResponsibleRootNode(left, m_RootNodes);
            if (rootNode != null && Initalize(left, right))
            {
                AddContainer(rootNode, view, compareCriteria);
            }

            return view;
        }

        private bool Initalize(ICoreObject left, ICoreObject right)
        {
            // Clears the previous comparison's state first, so an early return cannot leave stale
            // elements or flags behind.
            m_LeftElement = null;
            m_RightElement = null;
            m_CommonScenario = Filters.None;

            if (left == null || right == null)
            {
                return false;
            }

            // A library type is replaced by its default version; a type without one is treated as
            // an error and throws.
            if (m_Helper.IsLibraryTypeData(right))
            {
                ITypeObject typeObject = right.GetLogicObject<ITypeObject>();

                if (typeObject != null)
                {
                    if (!typeObject.TryGetDefaultVersion(out IVersionObject defaultVersion))
                    {
                        throw new InvalidOperationException("Unable to get default version from the given type.");
                    }

                    right = defaultVersion.CoreObject;
                }
            }

            // A library version, either given directly or reached from its type above, is narrowed
            // to its main visible part and marks the pair as a library-type comparison.
            if (m_Helper.IsLibraryVersionData(right))
            {
                right = IecplLibraryTypeHelper.GetMainVisiblePartOfVersionCoreObject(right);

                if (right == null)
                {
                    return false;
                }

                m_CommonScenario |= Filters.LibraryScenario | Filters.LibraryType;
            }
            else
            {
                // A mono master copy is narrowed to its visible part; a missing part rejects the
                // pair.
                if (right.IsTypeOf(typeof(LibraryMasterCopyData)))
                {
                    right = IecplLibraryTypeHelper.GetVisiblePartOfMonoMasterCopy(right);
                    if (right == null)
                    {
                        return false;
                    }

                    m_CommonScenario |= Filters.MasterCopy;
                }
                else if (LibraryTypeHelper.GetMasterCopyOfVisiblePart(right) != null)
                {
                    m_CommonScenario |= Filters.MasterCopy;
                }

                if (right.Context.EnvironmentType == EnvironmentType.Library)
                {
                    m_CommonScenario |= Filters.LibraryScenario;
                }
            }

            // Both elements share the discovery service from the left object's working context,
            // even when the right object comes from a library.
            IFingerprintContainerDiscoveryService discoveryService = left.GetWorkingContext().FingerprintContainerDiscoveryService();

            m_LeftElement = new DetailedViewComparisonElement(left, discoveryService, m_Helper);
            m_RightElement = new DetailedViewComparisonElement(right, discoveryService, m_Helper);

            // The flag is set when either side is a type instance.
            if (left.IsTypeInstanceCoreObject() || right.IsTypeInstanceCoreObject())
            {
                m_CommonScenario |= Filters.TypeInstance;
            }

            var targetInfo = IecplUtilities.GetTargetInfo(left);
            // Exactly one of ClassicScenario and PlusScenario is set. A missing target info counts as
            // PlusScenario.
            m_CommonScenario |= targetInfo != null && targetInfo.PLC.IsClassicPLC
                ? Filters.ClassicScenario
                : Filters.PlusScenario;

            // Online and Offline are decided by the right object only; exactly one of them is set.
            if (right.IsOnlineObject())
            {
                m_CommonScenario |= Filters.Online;
                m_IsOnlineReadProtected = m_Helper.IsOnlineReadProtected(right);
            }
            else
            {
                m_CommonScenario |= Filters.Offline;
                m_IsOnlineReadProtected = false;
            }

            var leftCoreObject = (ICoreObject)m_LeftElement.Browsable;
            var rightCoreObject = (ICoreObject)m_RightElement.Browsable;

            // Tag tables, controller targets and units need no block checks, so they are accepted
            // here and get no document, block or data type flags.
            if (m_Helper.IsTagTable(leftCoreObject) && m_Helper.IsTagTable(rightCoreObject) ||
                m_Helper.IsS7ControllerTarget(leftCoreObject) && m_Helper.IsS7ControllerTarget(rightCoreObject) ||
                left.IsTypeOf(UnitData.FullName) && right.IsTypeOf(UnitData.FullName))
            {
                return true;
            }

            var leftBlock = IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(left) as IIECPLObject;
            var rightBlock = IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(right) as IIECPLObject;

            // Document flags are collected before the document early return, so document pairs
            // still carry Safety.
            m_CommonScenario |= GetDocumentRelatedFilters(left) | GetDocumentRelatedFilters(right);

            if (DocumentUtilities.IsDocumentCoreObject(left) && DocumentUtilities.IsDocumentCoreObject(right))
            {
                return true;
            }

            // Rejects pairs that are not two blocks of the same block type, involve a folder, or
            // have a technological object on only one side. State is reset so the fields never
            // describe a rejected pair, and Create then returns an empty view.
            if (leftBlock == null || rightBlock == null ||
                leftBlock.Blocktype != rightBlock.Blocktype ||
                left.IsTypeOf(typeof(FolderData)) || right.IsTypeOf(typeof(FolderData)) ||
                m_Helper.IsTechnologicalObject((ICoreObject)m_LeftElement.Browsable) && !m_Helper.IsTechnologicalObject((ICoreObject)m_RightElement.Browsable) ||
                !m_Helper.IsTechnologicalObject((ICoreObject)m_LeftElement.Browsable) && m_Helper.IsTechnologicalObject((ICoreObject)m_RightElement.Browsable))
            {
                m_LeftElement = null;
                m_RightElement = null;
                m_CommonScenario = Filters.None;
                return false;
            }

            // A derived-from link on either side marks the pair as coming from a system library.
            if (left.GetLinkedObject(CoreObject.IsDerivedFrom) != null || right.GetLinkedObject(CoreObject.IsDerivedFrom) != null)
            {
                m_CommonScenario |= Filters.SystemLibrary;
            }

            // Block and data type flags of both sides are merged, so a failsafe block on only one
            // side still sets Safety for the pair.
            m_CommonScenario |= GetBlockRelatedFilters(leftBlock as IBlock) | GetBlockRelatedFilters(rightBlock as IBlock);
            m_CommonScenario |= GetUserDataTypeRelatedFilters(leftBlock as IUserDataType) | GetUserDataTypeRelatedFilters(rightBlock as IUserDataType);

            // Online data block flags are taken from the right block only, which is the side that
            // can be online.
            if (!(rightBlock is IOnlineDataBlock onlineDataBlock))
            {
                return true;
            }

            if (onlineDataBlock.IsApplicationCreated())
            {
                m_CommonScenario |= Filters.ApplicationCreated;
            }

            if (onlineDataBlock.IsInitialChanged())
            {
                m_CommonScenario |= Filters.InitialChanged;
            }

            return true;
        }

        /// <summary>
        /// Returns true when no event names are required or the object is not a code block, so such
        /// properties are never blocked by event type. Otherwise it looks for an OB event object
        /// whose object type name is in the list; a null event collection counts as no match.
        /// </summary>
        private bool HasEventType(ICodeBlock block, string[] eventNames)
        {
            if (eventNames.Length == 0 || block == null)
            {
                return true;
            }

            ICoreObjectCollection coreObjects = m_Helper.GetOBEventsInfo(block).Item1;

            if (coreObjects == null)
            {
                return false;
            }

            for (int i = 0; i < coreObjects.Count; i++)
            {
                ICoreObject coreObject = coreObjects[i];
                if (eventNames.Contains(coreObject.GetObjectType().Name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Any document core object counts as Safety-relevant; anything else adds no flag.
        /// </summary>
        private Filters GetDocumentRelatedFilters(ICoreObject coreObject)
        {
            if (!DocumentUtilities.IsDocumentCoreObject(coreObject))
            {
                return Filters.None;
            }

            return Filters.Safety;
        }

        /// <summary>
        /// A user data type adds Safety only when it is failsafe compliant; null adds nothing.
        /// </summary>
        private Filters GetUserDataTypeRelatedFilters(IUserDataType userDataType)
        {
            if (userDataType == null || !IecplUtilitiesFacade.Instance.IsFailsafeCompliant(userDataType))
            {
                return Filters.None;
            }

            return Filters.Safety;
        }

        /// <summary>
        /// Describes one block as flags. For example, an SCL function block on a classic PLC yields
        /// ClassicBlock | Scl, plus Safety if failsafe. A shared data block on a non-classic PLC
        /// yields PlusBlock | SharedDb and no language flag. Null yields None.
        /// </summary>
        private Filters GetBlockRelatedFilters(IBlock block)
        {
            Filters filter = Filters.None;

            if (block == null)
            {
                return filter;
            }

            filter |= block.PLC.IsClassicPLC ? Filters.ClassicBlock : Filters.PlusBlock;

            // OBs get HasEvent when they have a valid event relation, at least one event object,
            // or are online objects. PlcLinkedEvent is added separately when the event target is
            // aggregated.
            if (block.Blocktype == BlockClass.OB)
            {
                var (coreObjects, info) = m_Helper.GetOBEventsInfo((ICodeBlock)block);

                if (info.RelationId != RelationId.InvalidId ||
                    coreObjects != null && coreObjects.Count > 0||
                    block.CoreObject.IsOnlineObject())
                {
                    filter |= Filters.HasEvent;
                }

                if (info.TargetAggregated)
                {
                    filter |= Filters.PlcLinkedEvent;
                }
            }

            if (IecplUtilitiesFacade.Instance.IsFailsafeBlock(block))
            {
                filter |= Filters.Safety;
            }

            // Code blocks return with a language flag; languages not listed in the switch add
            // none. Data blocks skip the language step and get a data block kind instead.
            if (!(block is IDataBlock dataBlock))
            {
                switch (block.Language)
                {
                    case ProgrammingLanguage.SCL:
                        filter |= Filters.Scl;
                        break;

                    case ProgrammingLanguage.STL:
                    case ProgrammingLanguage.MCComp:
                        filter |= Filters.Stl;
                        break;

                    case ProgrammingLanguage.Graph:
                    case ProgrammingLanguage.GraphAsm:
                        filter |= Filters.Graph;
                        break;

                    case ProgrammingLanguage.Diagnostic:
                    case ProgrammingLanguage.SnippetDetails:
                        filter |= Filters.ProDiag;
                        break;

                    case ProgrammingLanguage.FBD:
                    case ProgrammingLanguage.FBDComp:
                        filter |= Filters.Fbd;
                        break;

                    case ProgrammingLanguage.LAD:
                    case ProgrammingLanguage.LADComp:
                        filter |= Filters.Lad;
                        break;
                }

                return filter;
            }

            switch (dataBlock.DatablockType.Type)
            {
                case DatablockType.Shared:
                    filter |= Filters.SharedDb;
                    break;

                case DatablockType.TypeDb:
                    filter |= Filters.DbOfType;
                    break;

                // Any data block kind other than Shared or TypeDb becomes ArrayDb if it is an
                // array, otherwise InstanceDb.
                default:
                    filter |= dataBlock.DatablockType.Type == DatablockType.Array
                        ? Filters.ArrayDb
                        : Filters.InstanceDb;
                    break;
            }

            return filter;
        }

        /// <summary>
        /// Recursively fills browsableContainer from the children of containerElement and returns
        /// whether every compared property under it, at any depth, was equal. Child containers that
        /// end up with no rows are left out of the view, but their equality result is still
        /// combined into the return value.
        /// </summary>
        private bool AddContainer(Node<IDetailedViewElement> containerElement, BrowsableCollection browsableContainer,
            IEnumerable<string> compareCriteria = null)
        {
            bool areAllPropertiesEqual = true;

            foreach (Node<IDetailedViewElement> element in containerElement.Children)
            {
                // Elements whose filter does not fit the pair are skipped together with their
                // whole subtree.
                if (!IsCommonlyVisible(element.Value))
                {
                    continue;
                }

                if (element.Value is ContainerElement containerElem)
                {
                    var container = new BrowsableCollection();
                    bool areContainerPropertiesEqual = AddContainer(element, container, compareCriteria);

                    if (container.Count > 0)
                    {
                        // When a criteria list is given, a container whose criterion name is
                        // absent from it (compared case-insensitively) is shown but flagged as
                        // ignored in its status icon.
                        bool isCompareIgnored = compareCriteria != null && !compareCriteria.Contains(containerElem.Criterion.ToString(), StringComparer.InvariantCultureIgnoreCase);

                        browsableContainer.Add(new PropertyBrowsableInternal(containerElem.Id, containerElem.Name,
                            new ContainerCompareStatusIcon(containerElem.Id, container, m_CommonScenario.HasFlag(Filters.Online), isCompareIgnored),
                            null, null, container));
                    }

                    areAllPropertiesEqual &= areContainerPropertiesEqual;
                }
                else if (element.Value is PropertyElement elem)
                {
                    areAllPropertiesEqual &= AddProperty(elem, browsableContainer);
                }
                else
                {
                    // Only container and property elements are valid in a description tree;
                    // anything else throws.
                    throw new BlockLogicException("Unsupported type. Type = " + element.Value.GetType().FullName);
                }
            }

            return areAllPropertiesEqual;
        }

        /// <summary>
        /// Adds one row for the property unless it is hidden, and returns false only when the
        /// property was compared and the two value strings differ. Hidden rows and rows that are
        /// not compared both return true, so they never make the enclosing container unequal.
        /// </summary>
        private bool AddProperty(PropertyElement propertyElement, BrowsableCollection container)
        {
            // For the ProjectVersion property of two controller targets, the row is left out and
            // counts as equal whenever m_Helper.CompareProjectVersions returns true.
            if (propertyElement.PropertyId == "ProjectVersion" &&
                m_LeftElement.Object.IsTypeOf(typeof(ControllerTargetData)) &&
                m_RightElement.Object.IsTypeOf(typeof(ControllerTargetData)) &&
                m_Helper.CompareProjectVersions(m_LeftElement.Object, m_RightElement.Object))
            {
                return true;
            }

            if (propertyElement.IsFingerprint)
            {
                //try to differentiate a list of possible propertyIDs by sorting out those with one of either fingerprint disabled
                if (propertyElement.PropertyId.Contains(';'))
                {
                    // For example, PropertyId "A;B" chooses A if both sides have an enabled
                    // fingerprint under A, otherwise B on the same test, and otherwise the last
                    // id, B. The element is rebuilt with the chosen id and every other field
                    // copied.
                    var propertyIdChosen = FindFingerprintPropertyIdToUse(
                        propertyElement.PropertyId.Split(new[] { ';' }),
                        m_LeftElement, m_RightElement);

                    propertyElement = new PropertyElement(propertyElement.Id, propertyElement.Name, propertyIdChosen,
                        propertyElement.Version, propertyElement.Filter, propertyElement.Options,
                        propertyElement.Features, propertyElement.EventNames, propertyElement.IsFingerprint, propertyElement.IsCompareRelevant);
                }

                // A fingerprint that is missing or disabled on both sides produces no row.
                if(IsFingerprintDisabledOnBothSides(propertyElement.PropertyId, m_LeftElement, m_RightElement))
                {
                    return true;
                }
            }

            var extensionProvider = m_LeftElement.Object.GetWorkingContext().DlcResolver.Get<ISplCompareExtensionHookFactory>();
            // Each side is evaluated with the other as compare target. The tuple items are, by
            // position: adapter, value string, features supported, filter satisfied with an
            // adapter present, and event type supported. The third item is false only when the
            // features are unsupported.
            var (left, leftString, leftPropertyVisibility, isPropertyRootVisible, isPropertyEventVisible) = GetPropertyAdapterAndPropertyValueString(m_LeftElement, m_RightElement, propertyElement, m_CommonScenario, extensionProvider);
            var (right, rightString, rightPropertyVisibility, isRightPropertyRootVisible, isRightPropertyEventVisible) = GetPropertyAdapterAndPropertyValueString(m_RightElement, m_LeftElement, propertyElement, m_CommonScenario, extensionProvider);
            // A property is compared only when both sides support its features and the description
            // marks it as compare-relevant.
            bool isPropertyCompared = leftPropertyVisibility && rightPropertyVisibility && propertyElement.IsCompareRelevant;

            // Options.Lna and Options.Rna force n.a. on the left or right side and turn comparison
            // off, whatever the real value is.
            if (propertyElement.Options.HasFlag(Options.Lna))
            {
                left = DummyNaPropertyAdapter;
                leftString = PropertyValueNaString;
                isPropertyCompared = false;
            }

            if (propertyElement.Options.HasFlag(Options.Rna))
            {
                right = DummyNaPropertyAdapter;
                rightString = PropertyValueNaString;
                isPropertyCompared = false;
            }

            // The row is dropped when the features are unsupported on both sides, or when both
            // sides fail the filter (or lack an adapter), or both lack the required event type.
            bool enabledError = !leftPropertyVisibility && !rightPropertyVisibility;
            bool enabledWarning = !isPropertyRootVisible && !isRightPropertyRootVisible || !isPropertyEventVisible && !isRightPropertyEventVisible;
            // HideAnyNaValue hides the row as soon as either side shows n.a.
            bool infoShowPropertyCondition1 = propertyElement.Options.HasFlag(Options.HideAnyNaValue) && (leftString == PropertyValueNaString || rightString == PropertyValueNaString);
            // Unless ShowNaValues is set, the row is hidden when both sides show n.a., or when one
            // side fails its filter and the other side shows n.a.
            bool infoShowPropertyCondition2 = !propertyElement.Options.HasFlag(Options.ShowNaValues) &&
                                              (leftString == PropertyValueNaString && rightString == PropertyValueNaString ||
                                               !isPropertyRootVisible && rightString == PropertyValueNaString ||
                                               !isRightPropertyRootVisible && leftString == PropertyValueNaString);
            bool infoShowProperty = infoShowPropertyCondition1 || infoShowPropertyCondition2;

            // Every hidden row returns true, so it counts as equal.
            if (leftString == null && rightString == null || enabledError || enabledWarning || infoShowProperty)
            {
                return true;
            }

            // A Graph property whose version does not fit either side's Graph version is still
            // shown, but without comparison.
            if (!CheckVersion(m_LeftElement, m_CommonScenario, propertyElement) ||
                !CheckVersion(m_RightElement, m_CommonScenario, propertyElement))
            {
                isPropertyCompared = false;
            }

            // An Options.InsideUnit property shows a value only for sides inside a unit, and is
            // not compared if either side is outside one.
            if (propertyElement.Options.HasFlag(Options.InsideUnit))
            {
                if (!m_LeftElement.InsideUnit)
                {
                    left = null;
                    isPropertyCompared = false;
                }

                if (!m_RightElement.InsideUnit)
                {
                    right = null;
                    isPropertyCompared = false;
                }
            }

            // The status icon is built from the real adapters before the Dot and password options
            // below replace what is displayed, so the icon still compares the true values.
            PropertyCompareStatusIcon statusIcon = isPropertyCompared
                ? new PropertyCompareStatusIcon(propertyElement.Id,
                    left == null ? null : new PropertyAdapterReadOnlyHost(m_LeftElement.Browsable, left),
                    right == null ? null : new PropertyAdapterReadOnlyHost(m_RightElement.Browsable, right),
                    m_CommonScenario.HasFlag(Filters.Online),
                    m_IsOnlineReadProtected && !propertyElement.Options.HasFlag(Options.Cnra))
                : null;

            // Options.Dot shows "..." on both sides regardless of the actual values.
            if (propertyElement.Options.HasFlag(Options.Dot))
            {
                left = DotsPropertyAdapter;
                right = DotsPropertyAdapter;
            }

            // For password options, a side keeps a value only as stars and only when that password
            // is defined; otherwise the side becomes empty. If neither side has a value left, the
            // row is dropped.
            if (propertyElement.Options.HasFlag(Options.Cpw) || propertyElement.Options.HasFlag(Options.Kpw) || propertyElement.Options.HasFlag(Options.Wpw))
            {
                if (left != null)
                {
                    left = GetStarsPropertyAdapter(propertyElement.Options, m_LeftElement.Object);
                }

                if (right != null)
                {
                    right = GetStarsPropertyAdapter(propertyElement.Options, m_RightElement.Object);
                }

                if (left == null && right == null)
                {
                    return true;
                }
            }

            // Appends a colon unless the name already ends with one, e.g. "Author" becomes
            // "Author:" and "Author:" stays unchanged.
            var name = propertyElement.Name.ToString().Last() == ':' ? propertyElement.Name : propertyElement.Name + ":";

            container.Add(new PropertyBrowsableInternal(propertyElement.Id, name,
                statusIcon,
                left == null ? null : new PropertyAdapterReadOnlyHost(m_LeftElement.Browsable, left),
                right == null ? null : new PropertyAdapterReadOnlyHost(m_RightElement.Browsable, right)));

            // Equality is plain string equality of the value strings taken before any display
            // replacement; for example "1.0" against "1.1" returns false when compared, and true
            // when the property is not compared.
            return leftString == rightString || !isPropertyCompared;
        }

        /// <summary>
        /// Determines an adapter based upon the given values.
        /// </summary>
        /// <returns>A StarsValue for a given set of options.</returns>
        public IPropertyAdapter GetStarsPropertyAdapter(Options option, ICoreObject coreObject)
        {
            // The flags are checked in the order Kpw, Cpw, Wpw, and only the first one present
            // decides the result. It returns the shared stars adapter when that protection applies
            // to coreObject, otherwise null, which AddProperty treats as no value on that side.
            if (option.HasFlag(Options.Kpw))
            {
                if (coreObject.GetCoreAttributes().Protection != ProtectionMode.KnowHowProtect)
                {
                    return null;
                }

                return StarsPropertyAdapter;
            }

            if (option.HasFlag(Options.Cpw))
            {
                // The IECPL object is cast to a block, so Options.Cpw and Options.Wpw must only
                // appear on properties of blocks.
                if (!ManageCopyProtectionBase.IsCopyProtectionPasswordDefined((IBlock)coreObject.GetIECPLObject()))
                {
                    return null;
                }

                return StarsPropertyAdapter;
            }

            if(option.HasFlag(Options.Wpw))
            {
                if (!((IBlockInternal)coreObject.GetIECPLObject()).CurrentWriteProtectionState.WriteProtectionPasswordDefined)
                {
                    return null;
                }

                return StarsPropertyAdapter;
            }

            return null;
        }

        /// <summary>
        /// Evaluates one property for one side. The side's own scenario is the common part of the
        /// pair scenario plus this side's block, data type and document flags, so the filter can
        /// differ between left and right.
        /// </summary>
        private Tuple<IPropertyAdapter, string, bool, bool, bool> GetPropertyAdapterAndPropertyValueString(DetailedViewComparisonElement mainElement,
            DetailedViewComparisonElement compareToElement,
            PropertyElement propertyElement, Filters commonScenario, ISplCompareExtensionHookFactory compareExtensionHookFactory)
        {
            IBusinessLogicObject block = IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(mainElement.Object);
            Filters currentScenario = commonScenario & Filters.CommonFilters |
                                      GetBlockRelatedFilters(block as IBlock) |
                                      GetUserDataTypeRelatedFilters(block as IUserDataType) |
                                      GetDocumentRelatedFilters(mainElement.Object);

            bool arePropertyFeaturesSupported = DetailedViewHelper.AreFeaturesSupported(mainElement.Object, propertyElement.Features);
            bool isFilterSatisfiedForObject = propertyElement.Filter.IsMatchingType(mainElement.BrowsableTypeName) &&
                                              !propertyElement.Filter.IsMatchingExclusion(currentScenario) &&
                                              propertyElement.Filter.IsMatchingInclusion(currentScenario);
            bool isBlockEventTypeSupported = HasEventType(block as ICodeBlock, propertyElement.EventNames);

            // When the features, filter or event type do not fit, no adapter is looked up and the
            // value string is null.
            if (!arePropertyFeaturesSupported || !isFilterSatisfiedForObject || !isBlockEventTypeSupported)
            {
                return new Tuple<IPropertyAdapter, string, bool, bool, bool>(null, null, arePropertyFeaturesSupported,
                    isFilterSatisfiedForObject, isBlockEventTypeSupported);
            }

            IPropertyAdapter left = null;
            bool ignoreProperty = false;

            // In this method ignoreProperty means an adapter is already settled and later lookups
            // must be skipped. Offline, the general fingerprint uses a dynamic adapter that is
            // built against the other side's object.
            if (commonScenario.HasFlag(Filters.Offline) && propertyElement.PropertyId == "PlcLanguages.Fingerprints.FingerprintProperty.General")
            {
                var fingerprintContainerService = mainElement.Object.GetService<IFingerprintContainerDynamic>();

                if (fingerprintContainerService != null)
                {
                    left = new DynamicFingerprintPropertyAdapter(mainElement.Object.GetService<IFingerprintContainerDynamic>(),
                        FingerprintId.General,
                        compareToElement.Object);
                    ignoreProperty = true;
                }
            }

            // An incompatible Graph version settles the adapter as null, so no property lookup
            // follows.
            if (!CheckVersion(mainElement, commonScenario, propertyElement))
            {
                left = null;
                ignoreProperty = true;
            }

            if (ignoreProperty == false)
            {
                // The normal case is a lookup by PropertyId on the element; a found adapter
                // settles the result.
                left = mainElement.Properties[propertyElement.PropertyId];
                ignoreProperty = left != null;
            }

            // Ids starting with "ExtensionProperty." that were not found fall back to an extension
            // adapter, and its Enable state replaces the filter result.
            if (ignoreProperty == false && propertyElement.PropertyId.StartsWith("ExtensionProperty."))
            {
                left = new SplCompareExtensionDetailedPropertyAdapter(propertyElement.PropertyId, mainElement.Object);
                isFilterSatisfiedForObject = left.Enable;
            }

            // The third item is true here because the features were already checked. The fourth
            // item requires both a non-null adapter and a satisfied filter.
            return new Tuple<IPropertyAdapter, string, bool, bool, bool>(left,
                DetailedViewHelper.GetPropertyAdapterValueAsString(left), true, left != null && isFilterSatisfiedForObject, isBlockEventTypeSupported);
        }

        /// <summary>
        /// Returns the first id for which both sides have a fingerprint and both fingerprints are
        /// enabled. An empty or blank id throws only if it is reached before a match.
        /// </summary>
        private static string FindFingerprintPropertyIdToUse(string[] propertyIds, DetailedViewComparisonElement mainElement, DetailedViewComparisonElement compareElement)
        {
            foreach (var propertyId in propertyIds)
            {
                if(string.IsNullOrWhiteSpace(propertyId))
                {
                    throw new ArgumentException("The configuration might be wrong! An empty PropertyID is not supported!", nameof(propertyIds));
                }

                var mainProperyValue = mainElement.Properties[propertyId]?.PropertyValue;
                var compareToProperyValue = compareElement.Properties[propertyId]?.PropertyValue;

                if (mainProperyValue != null && compareToProperyValue != null)
                {
                    if (mainProperyValue is IFingerprint mainFingerprint &&
                        compareToProperyValue is IFingerprint compareToFingerprint)
                    {
                        if (mainFingerprint.IsEnabled && compareToFingerprint.IsEnabled)
                        {
                            return propertyId;
                        }
                    }
                }
            }

            // If no id qualifies, the last id is used, so the configured order decides the
            // fallback.
            return propertyIds[propertyIds.Length - 1];
        }

        /// <summary>
        /// Only properties with a version, in a Graph scenario, are restricted. An element without
        /// a GraphVersion property counts as compatible.
        /// </summary>
        private static bool CheckVersion(DetailedViewComparisonElement compareElement, Filters scenario, PropertyElement propertyElement)
        {
            if (propertyElement.Version == null || !scenario.HasFlag(Filters.Graph))
            {
                return true;
            }

            var versionAdapter = compareElement.Properties["PlcLanguages.BlockLogic.GraphProperties.GraphVersion"];
            return versionAdapter == null || GraphVersions.CheckVersionCompability(propertyElement.Version, versionAdapter.PropertyValue.ToString());
        }

        /// <summary>
        /// Creates one criteria group per top-level container of a description, keyed by the
        /// container name. It fills the group with the criterion and name of each container that
        /// the container node enumerates and that has a criterion other than None.
        /// </summary>
        private static Dictionary<string, EqualityCriteriaGroup> CreateCriteria(Node<IDetailedViewElement> description)
        {
            var crieriaGroups = new Dictionary<string, EqualityCriteriaGroup>();

            foreach (Node<IDetailedViewElement> containerElement in description.Children)
            {
                if (!(containerElement.Value is ContainerElement))
                {
                    continue;
                }

                var crieriaGroup = new EqualityCriteriaGroup(containerElement.Value.Name);
                // Dictionary.Add throws if two top-level containers in one description share a
                // name.
                crieriaGroups.Add(containerElement.Value.Name.ToString(), crieriaGroup);

                foreach (Node<IDetailedViewElement> current in containerElement)
                {
                    if (current.Value is ContainerElement child && child.Criterion != EqualityCriteria.None)
                    {
                        crieriaGroup.EqualityCriteria.Add(child.Criterion.ToString(), current.Value.Name);
                    }
                }

                if (crieriaGroup.EqualityCriteria.Count > 0)
                {
                    crieriaGroups[containerElement.Value.Name.ToString()] = crieriaGroup;
                }
            }

            return crieriaGroups;
        }

        /// <summary>
        /// The element's type must fit at least one side. Exclusions are checked only against the
        /// common part of the pair scenario, while inclusions are checked against the full pair
        /// scenario.
        /// </summary>
        private bool IsCommonlyVisible(IDetailedViewElement element)
        {
            return (element.Filter.IsMatchingType(m_LeftElement.Browsable.GetBrowsableType().TypeName) ||
                    element.Filter.IsMatchingType(m_RightElement.Browsable.GetBrowsableType().TypeName)) &&
                   !element.Filter.IsMatchingExclusion(m_CommonScenario & Filters.CommonFilters) &&
                   element.Filter.IsMatchingInclusion(m_CommonScenario);
        }

        /// <summary>
        /// Combines the groups of all descriptions, so groups with the same container name in
        /// different descriptions end up as one group.
        /// </summary>
        private static Dictionary<string, EqualityCriteriaGroup> CreateCriteria(Node<IDetailedViewElement>[] descriptions)
        {
            var allCriteria = new Dictionary<string, EqualityCriteriaGroup>();

            foreach (Node<IDetailedViewElement> description in descriptions)
            {
                MergeCriteria(CreateCriteria(description), allCriteria);
            }

            return allCriteria;
        }

        /// <summary>
        /// Returns the first root whose filter matches the left object's browsable type name. A
        /// root without a filter is kept as the fallback, and the last such root wins. The result
        /// is null when left is not browsable, has a blank type name, or nothing fits.
        /// </summary>
        private static Node<IDetailedViewElement> GetResponsibleRootNode(ICoreObject left, Node<IDetailedViewElement>[] allNodes)
        {
            string typeNameAttribute = (left as IBrowsable)?.GetBrowsableType().TypeName;

            Node<IDetailedViewElement> defaultRootNode = null;

            if (string.IsNullOrWhiteSpace(typeNameAttribute))
            {
                return null;
            }

            for (int i = 0; i < allNodes.Length; ++i)
            {
                var element = allNodes[i]?.Value;

                if (element == null)
                {
                    continue;
                }

                var root = element.Filter;

                if (root == null)
                {
                    defaultRootNode = allNodes[i];
                    continue;
                }

                if (root.IsMatchingType(typeNameAttribute))
                {
                    return allNodes[i];
                }
            }

            return defaultRootNode;
        }

        /// <summary>
        /// The first group seen for a key is put into destination as that same instance. Criteria
        /// of later groups with that key are copied into it, and a later entry overwrites an
        /// earlier one with the same criterion key.
        /// </summary>
        private static void MergeCriteria(IDictionary<string, EqualityCriteriaGroup> source, IDictionary<string, EqualityCriteriaGroup> destination)
        {
            foreach (KeyValuePair<string, EqualityCriteriaGroup> pair in source)
            {
                EqualityCriteriaGroup destinationEqGr;

                if (!destination.TryGetValue(pair.Key, out destinationEqGr))
                {
                    destinationEqGr = pair.Value;
                    destination.Add(pair.Key, destinationEqGr);
                }

                pair.Value.EqualityCriteria.ToList().ForEach(x =>
                {
                    destinationEqGr.EqualityCriteria[x.Key] = x.Value;
                });
            }
        }

        /// <summary>
        /// A side counts as disabled when the property is missing, its value is not a fingerprint,
        /// or the fingerprint is not enabled. The property is skipped only when both sides are
        /// disabled.
        /// </summary>
        private static bool IsFingerprintDisabledOnBothSides(string propertyId, DetailedViewComparisonElement leftElement, DetailedViewComparisonElement rightElement)
        {
            var leftPropertyValue = leftElement.Properties[propertyId];
            var rightPropertyValue = rightElement.Properties[propertyId];

            object leftFingerpringAsObject = leftPropertyValue?.PropertyValue;
            object rightFingerprintAsObject = rightPropertyValue?.PropertyValue;

            var leftFpt = leftFingerpringAsObject as IFingerprint;
            var rightFpt = rightFingerprintAsObject as IFingerprint;

            var leftFptDisabled = leftFpt?.IsEnabled != true;
            var rightFptDisabled = rightFpt?.IsEnabled != true;

            return leftFptDisabled && rightFptDisabled;
        }

        /// <summary>
        /// Presents a hosted adapter as read-only and tied to the lifetime of a browsable. Once the
        /// browsable is deleted, the property reports an empty string value of type string, is
        /// neither browsable nor enabled, and offers no converter, editor or services.
        /// </summary>
        private sealed class PropertyAdapterReadOnlyHost : IPropertyAdapter, IServiceProvider
        {
            private readonly IPropertyAdapter m_HostedPropertyAdapter;
            private readonly IBrowsable m_Browsable;
            private readonly object m_PropertyOwner;

            public PropertyAdapterReadOnlyHost(IBrowsable browsable, IPropertyAdapter hostedPropertyAdapter)
            {
                m_Browsable = browsable ?? throw new ArgumentNullException(nameof(browsable));
                m_HostedPropertyAdapter = hostedPropertyAdapter ?? throw new ArgumentNullException(nameof(hostedPropertyAdapter));
                // The owner is read once at construction, so it remains available after the
                // browsable is deleted.
                m_PropertyOwner = hostedPropertyAdapter.PropertyOwner;
            }

            bool IPropertyAdapter.Browsable => !IsDeleted() && m_HostedPropertyAdapter.Browsable;

            bool IPropertyAdapter.Enable => !IsDeleted() && m_HostedPropertyAdapter.Enable;

            string IPropertyAdapter.PropertyName => m_HostedPropertyAdapter.PropertyName;

            object IPropertyAdapter.PropertyOwner => m_PropertyOwner;

            Type IPropertyAdapter.PropertyType => IsDeleted()
                ? typeof(string)
                : m_HostedPropertyAdapter.PropertyType;

            object IPropertyAdapter.PropertyValue
            {
                get
                {
                    // Type and value switch together on deletion, so a deleted property
                    // consistently reads as an empty string.
                    return IsDeleted()
                        ? string.Empty
                        : m_HostedPropertyAdapter.PropertyValue;
                }
                // Any write, through the setter or SetValueWithoutCommand, throws, because
                // comparison rows must never change the compared objects.
                set => throw new InvalidOperationException("The property is read-only and must not be changed!");
            }

            bool IPropertyAdapter.ReadOnly => true;

            TypeConverter IPropertyAdapter.TypeConverter => IsDeleted()
                ? null
                : m_HostedPropertyAdapter.TypeConverter;

            object IPropertyAdapter.TypeEditor => IsDeleted()
                ? null
                : m_HostedPropertyAdapter.TypeEditor;

            event EventHandler<PropertyAdapterUpdateEventArgs> IPropertyAdapter.PropertyChanged
            {
                // Subscriptions reach the hosted adapter only while the browsable is not deleted.
                add
                {
                    if (!IsDeleted())
                    {
                        m_HostedPropertyAdapter.PropertyChanged += value;
                    }
                }
                remove
                {
                    if (!IsDeleted())
                    {
                        m_HostedPropertyAdapter.PropertyChanged -= value;
                    }
                }
            }

            void IPropertyAdapter.SetValueWithoutCommand(object value) => throw new InvalidOperationException("The property is read-only and must not be changed!");

            object IServiceProvider.GetService(Type serviceType)
            {
                // The validation service is withheld because the value can never be set. Other
                // services come from the hosted adapter, which must implement IServiceProvider for
                // the cast to succeed.
                if (IsDeleted() || serviceType == typeof(IPropertyValidateValue))
                {
                    return null;
                }

                return ((IServiceProvider)m_HostedPropertyAdapter).GetService(serviceType);
            }

            /// <summary>
            /// Deletion is read live on every call, so a host built before the object was deleted
            /// switches to the deleted behavior afterwards.
            /// </summary>
            private bool IsDeleted() => m_Browsable.IsDeleted;
        }
    }
}
