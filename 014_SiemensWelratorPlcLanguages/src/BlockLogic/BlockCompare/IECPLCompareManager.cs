/*
 * Compares one core object, or a pair of them, by handing the work to a comparer chosen from the
 * object types and the compare scenario. The result is then written into the online object's
 * "IECPLCompareResult" property. OnAttach must run first: it creates the shared Helper, every
 * comparer that receives it, and the extension handler. The Compare and ShortenedCompare overloads
 * all go through DoCompare, which supplies a content-relevant PLC comparer, and then through
 * ExecuteCompare. ExecuteCompare builds the result, computes fingerprints, settles the unknown
 * state, selects and runs the comparer, and runs hooks and extensions. IsMonitoringAllowed and
 * IsSnapshotAllowed later read that stored property back to decide whether status is possible.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hwcn.Itf;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;
using Siemens.Welrator.PlcLanguages.Diagnostic;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.PlcLanguages.FingerprintService;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.ProgUnit;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using CoreObject = Siemens.Automation.ObjectFrame.CoreObject;
using BlockClass = Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem.BlockClass;
using Siemens.Automation.CommonServices.Library;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>
    /// Compares a IEC PL core object with another one.
    /// </summary>
    public class IECPLCompareManager : AbstractDlc, IIECPLOptimizedCompareManager, IIECPLCompareManager
    {
        /// <summary>
        /// Comparer instances are created once in OnAttach and reused for every compare, all
        /// sharing m_Helper. Any state set on them, such as PlcContentRelevantPlcComparer in
        /// ExecuteCompare, therefore stays until the next compare overwrites it.
        /// </summary>
        private CodeBlockComparer            m_CodeBlockComparer;
        private DataBlockComparer            m_DataBlockComparer;
        private UdtComparer                  m_UdtComparer;
        private TagComparer                  m_TagComparer;
        private TagTableComparer             m_TagTableComparer;
        private PlcTagsFolderComparer        m_PlcTagsFolderComparer;
        private LibraryTypeComparer          m_LibraryTypeComparer;
        private UnitComparer                 m_UnitComparer;
        /// <summary>
        /// Default content-relevant comparer, used whenever a caller passes none. It is reset at
        /// the start of each top-level single compare that lacks a caller comparer, and once per
        /// batch.
        /// </summary>
        private PlcContentRelevantPlcComparer m_PlcContentRelevantPlcComparer;

        /// <summary>
        /// Checked for null in GetComparerForCustomStatusCompare, which throws an
        /// InvalidOperationException naming the working context scope when no online service was
        /// obtained.
        /// </summary>
        private ISplOnlineService m_OnlineService;
        private DocumentComparer m_DocumentComparer;

        private IIecplFacade           m_IecplFacade;
        private ICoreExtensionFacade   m_CoreExtensionFacade;
        private Helper m_Helper;
        /// <summary>
        /// Used only after a two-sided AssortmentOperation compare, when the selected comparer's
        /// CallExtensions runs.
        /// </summary>
        private Siemens.Welrator.Lang.Compare.DOL.ISplCompareExtensionHandler m_ExtensionHandler;

        /// <summary>
        /// m_Helper must exist before the comparers are built, because each comparer receives it in
        /// its constructor. TagTableComparer also gets both facades and this manager.
        /// </summary>
        protected override bool OnAttach()
        {
            m_IecplFacade        = IecplUtilitiesFacade.Instance;
            m_CoreExtensionFacade = CoreExtensionFacade.Instance;
            m_Helper = new Helper();

            m_OnlineService      = WorkingContextExtensionFacade.Instance.GetCommonService<ISplOnlineService>(WorkingContext);
            m_CodeBlockComparer  = new CodeBlockComparer(m_Helper);
            m_DataBlockComparer  = new DataBlockComparer(m_Helper);
            m_UdtComparer        = new UdtComparer(m_Helper);
            m_TagComparer        = new TagComparer(m_Helper);
            m_TagTableComparer   = new TagTableComparer(m_IecplFacade, m_CoreExtensionFacade, this, m_Helper);
            m_PlcTagsFolderComparer = new PlcTagsFolderComparer(m_Helper);
            m_LibraryTypeComparer = new LibraryTypeComparer(m_Helper);
            m_UnitComparer       = new UnitComparer(m_Helper);
            m_PlcContentRelevantPlcComparer = new PlcContentRelevantPlcComparer(m_Helper);
            m_DocumentComparer = new DocumentComparer(m_Helper);

            // The extension handler wraps the hook factory that the working context's DlcResolver
            // returns.
            m_ExtensionHandler = new Siemens.Welrator.Lang.Compare.DOL.SplCompareExtensionHandler(this.WorkingContext.DlcResolver.Get<Siemens.Welrator.Lang.Compare.DOL.ISplCompareExtensionHookFactory>());
            return true;
        }

        /// <summary>
        /// Gets the Compare result as IECPLCompareResult object. It offers further information for comparison.
        /// </summary>
        /// <param name="coreObject1">left side object.</param>
        /// <param name="coreObject2">right side object.</param>
        /// <param name="plcContentRelevantPlcComparer"></param>
        /// <returns>CompareResult as ICompareResult</returns>
        public IIECPLCompareResult Compare(ICoreObject coreObject1, ICoreObject coreObject2 = null, IPlcContentRelevantPlcComparer plcContentRelevantPlcComparer = null)
        {
            // Passes false, so ComputeFingerprints always computes all fingerprints, whatever the
            // state of the runtime fingerprint.
            return DoCompare(coreObject1, coreObject2, plcContentRelevantPlcComparer, false);
        }

        /// <summary>
        /// Batch form: each tuple is one left/right pair, and one result is returned per pair, in
        /// list order.
        /// </summary>
        public IReadOnlyList<IIECPLCompareResult> Compare(ICoreObject onlineTarget, ICoreObject offlineTarget, IReadOnlyList<Tuple<ICoreObject, ICoreObject>> objectList)
        {
            return DoCompare(onlineTarget, offlineTarget, objectList, false);
        }

        /// <summary>
        /// Determines whether monitoring is allowed.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <returns>
        ///   <c>true</c> if monitoring is allowed; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">coreObject</exception>
        public bool IsMonitoringAllowed(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            IECPLCompareResult result;
            // Both this method and IsSnapshotAllowed depend on a compare result stored earlier by
            // SetIecplCompareResultProperty; without one, the comparer comes back null.
            IECPLComparer comparer = GetComparerForCustomStatusCompare(coreObject, out result);

            // Short-circuiting matters here. A non-null comparer is only returned after
            // compareResult was checked for null, so result.IsUnknownState is safe to read.
            // IsSnapshotAllowed is identical except that it passes SkipLinkedDataBlockCheck.
            return comparer != null && !result.IsUnknownState && comparer.IsStatusPossible(result, CompareOptions.None);
        }

        /// <summary>
        /// Determines whether the creation of a snapshot is allowed.
        /// </summary>
        /// <param name="coreObject">The core object.</param>
        /// <returns>
        ///   <c>true</c> if the creation of a snapshot is allowed; otherwise, <c>false</c>.
        /// </returns>
        /// <exception cref="System.ArgumentNullException">coreObject</exception>
        public bool IsSnapshotAllowed(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                throw new ArgumentNullException("coreObject");
            }

            IECPLCompareResult result;
            IECPLComparer comparer = GetComparerForCustomStatusCompare(coreObject, out result);

            return comparer != null && !result.IsUnknownState && comparer.IsStatusPossible(result, CompareOptions.SkipLinkedDataBlockCheck);
        }

        /// <summary>
        /// Returns a shortened compare result. Expensive checks will be skipped (especially compare between for code- and datablocks).
        /// The semantic of comparison output will be changed.
        /// Please see the <see cref="Siemens.Automation.DomainModel.OnlineCompareState"/> documentation.
        /// </summary>
        /// <param name="coreObject1">The core object1.</param>
        /// <param name="coreObject2">The core object2.</param>
        /// <param name="plcContentRelevantPlcComparer"></param>
        /// <returns>IECPLCompareResult</returns>
        public IIECPLCompareResult ShortenedCompare(ICoreObject coreObject1, ICoreObject coreObject2 = null, IPlcContentRelevantPlcComparer plcContentRelevantPlcComparer = null)
        {
            // The only difference from Compare is the true flag, which lets ComputeFingerprints
            // skip computing when an enabled runtime fingerprint turns out invalid.
            return DoCompare(coreObject1, coreObject2, plcContentRelevantPlcComparer, true);
        }

        /// <summary>
        /// Batch form of ShortenedCompare, with the same argument checks and the same single reset
        /// of the default comparer as the batch Compare.
        /// </summary>
        public IReadOnlyList<IIECPLCompareResult> ShortenedCompare(ICoreObject onlineTarget, ICoreObject offlineTarget, IReadOnlyList<Tuple<ICoreObject, ICoreObject>> objectList)
        {
            return DoCompare(onlineTarget, offlineTarget, objectList, true);
        }

        /// <summary>
        /// Creates and fills a IecplCompareResult object.
        /// </summary>
        /// <param name="coreObject1">left side object.</param>
        /// <param name="coreObject2">right side object.</param>
        /// <param name="plcContentRelevantPlcComparer"></param>
        /// <param name="cancelIfRuntimeFingerprintNotValid"></param>
        /// <returns>IecplCompareResult</returns>
        private IIECPLCompareResult ExecuteCompare(ICoreObject coreObject1, ICoreObject coreObject2, IPlcContentRelevantPlcComparer plcContentRelevantPlcComparer, bool cancelIfRuntimeFingerprintNotValid)
        {
            // Only the left object is required. A null right object gives a one-sided compare,
            // which only a PlcTagsFolder can satisfy (see below).
            if (coreObject1 == null)
            {
                throw new ArgumentNullException("coreObject1");
            }

            // The result is built from both objects and exposes the Scenario, the core object
            // types and the online compare state tested below.
            IECPLCompareResult iecPlCompareResult = new IECPLCompareResult(coreObject1, coreObject2, m_IecplFacade, m_CoreExtensionFacade, this);

            // Fingerprints are skipped for online-online compares. ComputeFingerprints also
            // ignores null and online objects, so in online-offline compares only the offline side
            // is computed.
            if (!iecPlCompareResult.Scenario.HasFlag(CompareScenarios.OnlineOnline))
            {
                ComputeFingerprints(iecPlCompareResult.CoreObject1, cancelIfRuntimeFingerprintNotValid);
                ComputeFingerprints(iecPlCompareResult.CoreObject2, cancelIfRuntimeFingerprintNotValid);
            }

            // plcContentRelevantPlcComparer is never null here, because DoCompare substitutes the
            // default. The state becomes unknown when the online project version is unsupported or
            // the online side is read protected.
            iecPlCompareResult.IsUnknownState = !plcContentRelevantPlcComparer.IsOnlineProjectVersionSupported(iecPlCompareResult) || plcContentRelevantPlcComparer.IsOnlineReadProtected(iecPlCompareResult);

            // Early exit: the state is unknown, or an online-offline compare of anything other
            // than a PlcTagsFolder whose online state is OnlineOnly or OnlineCompareResultUnknown.
            // No comparer runs and IsSupported is left untouched, but the result is still stored
            // on the online object.
            if (iecPlCompareResult.IsUnknownState || (iecPlCompareResult.Scenario.HasFlag(CompareScenarios.OnlineOffline) && iecPlCompareResult.CoreObjectType1 != IECPLComparerObjectTypes.PlcTagsFolder && (iecPlCompareResult.OnlineCompareState == OnlineCompareState.OnlineOnly || iecPlCompareResult.OnlineCompareState == OnlineCompareState.OnlineCompareResultUnknown)))
            {
                // iecpl core objects but from not readable plcs.
                SetIecplCompareResultProperty(iecPlCompareResult);
                return iecPlCompareResult;
            }

            IECPLComparer iecplComparer = null;

            // Chosen before the right object is looked at. A one-sided PlcTagsFolder compare keeps
            // this comparer, and so does a two-sided one with equal types, because the switch
            // below has no PlcTagsFolder case.
            if (iecPlCompareResult.CoreObjectType1 == IECPLComparerObjectTypes.PlcTagsFolder)
            {
                iecplComparer = m_PlcTagsFolderComparer;
            }

            if (iecPlCompareResult.CoreObject2 != null)
            {
                // LibraryCompare takes precedence over the object types; when it is not set, the
                // types must match exactly.
                if (iecPlCompareResult.Scenario.HasFlag(CompareScenarios.LibraryCompare))
                {
                    iecplComparer = m_LibraryTypeComparer;
                }
                else if (iecPlCompareResult.CoreObjectType1 == iecPlCompareResult.CoreObjectType2)
                {
                    // Types missing from this switch, such as LibraryType, MasterCopy,
                    // VersionObject, Unsupported or Unknown, leave iecplComparer null. For
                    // example, an FC compared with an FB has unequal types, so nothing is selected
                    // and the compare is marked unsupported.
                    switch (iecPlCompareResult.CoreObjectType1)
                    {
                        case IECPLComparerObjectTypes.Datablock:
                            iecplComparer = m_DataBlockComparer;
                            break;
                        case IECPLComparerObjectTypes.FC:
                        case IECPLComparerObjectTypes.FB:
                        case IECPLComparerObjectTypes.OB:
                        case IECPLComparerObjectTypes.SFB:
                        case IECPLComparerObjectTypes.SFC:
                            iecplComparer = m_CodeBlockComparer;
                            break;
                        case IECPLComparerObjectTypes.Udt:
                            iecplComparer = m_UdtComparer;
                            break;
                        case IECPLComparerObjectTypes.Tag:
                            iecplComparer = m_TagComparer;
                            break;
                        case IECPLComparerObjectTypes.TagTable:
                            iecplComparer = m_TagTableComparer;
                            break;
                        case IECPLComparerObjectTypes.Unit:
                            iecplComparer = m_UnitComparer;
                            break;
                        case IECPLComparerObjectTypes.Document:
                            iecplComparer = m_DocumentComparer;
                            break;
                    }
                }
            }
            
            if(iecplComparer != null)
            {
                // The comparer instance is shared, so the content-relevant comparer must be
                // assigned immediately before Compare. Otherwise the comparer would use whichever
                // one the previous call left behind.
                iecPlCompareResult.ComparerType = iecplComparer.GetType();
                iecplComparer.PlcContentRelevantPlcComparer = plcContentRelevantPlcComparer;
                iecplComparer.Compare(iecPlCompareResult);
                // Hooks and extensions run only for two-sided compares in the AssortmentOperation
                // scenario.
                if ((null != iecPlCompareResult.CoreObject2) && (iecPlCompareResult.Scenario.HasFlag(CompareScenarios.AssortmentOperation)))
                {
                    // Compare hooks need both sides to be blocks, while CallExtensions below runs
                    // for every comparer type in this scenario.
                    if (m_Helper.IsBlock(iecPlCompareResult.CoreObject1) && m_Helper.IsBlock(iecPlCompareResult.CoreObject2))
                    {
                        ExecuteCompareHooks(iecPlCompareResult);
                    }
                    iecplComparer.CallExtensions(this.m_ExtensionHandler, iecPlCompareResult, iecPlCompareResult.CoreObject1, iecPlCompareResult.CoreObject2);
                }
            }
            else
            {
                //We don't support compare between this kinds of objects
                iecPlCompareResult.IsSupported = false;
            }

            // Stored even when unsupported, so later status queries can find it through the online
            // object.
            SetIecplCompareResultProperty(iecPlCompareResult);
            return iecPlCompareResult;
        }

        /// <summary>
        /// When the caller supplies its own comparer, the default one is neither reset nor used.
        /// When the caller supplies none, the default is reset first, so that single compare starts
        /// from a clean state.
        /// </summary>
        private IIECPLCompareResult DoCompare(ICoreObject coreObject1, ICoreObject coreObject2, IPlcContentRelevantPlcComparer plcContentRelevantPlcComparer, bool cancelIfRuntimeFingerprintNotValid)
        {
            if(plcContentRelevantPlcComparer == null)
            {
                m_PlcContentRelevantPlcComparer.Reset();
            }

            return ExecuteCompare(
                coreObject1,
                coreObject2,
                plcContentRelevantPlcComparer ?? m_PlcContentRelevantPlcComparer,
                cancelIfRuntimeFingerprintNotValid);
        }

        /// <summary>
        /// All three arguments are required. The default comparer is reset once, before the loop,
        /// and each pair then passes it explicitly, so the inner DoCompare never resets it again
        /// and its state carries over from pair to pair.
        /// </summary>
        private IReadOnlyList<IIECPLCompareResult> DoCompare(ICoreObject onlineTarget, ICoreObject offlineTarget, IReadOnlyList<Tuple<ICoreObject, ICoreObject>> objectList, bool cancelIfRuntimeFingerprintNotValid)
        {
            if(onlineTarget == null)
            {
                throw new ArgumentNullException("onlineTarget");
            }

            if(offlineTarget == null)
            {
                throw new ArgumentNullException("offlineTarget");
            }

            if(objectList == null)
            {
                throw new ArgumentNullException("objectList");
            }

            // Example: three pairs give one reset, three ExecuteCompare calls and a list of three
            // results in the same order. An empty list still resets and returns an empty list.
            var compareResults = new List<IIECPLCompareResult>(objectList.Count);

            m_PlcContentRelevantPlcComparer.Reset();
            for(int i = 0; i < objectList.Count; i++)
            {
                Tuple<ICoreObject, ICoreObject> t = objectList[i];
                // A pair whose Item1 is null makes ExecuteCompare throw ArgumentNullException,
                // which ends the loop and loses the results gathered so far.
                compareResults.Add(DoCompare(t.Item1, t.Item2, m_PlcContentRelevantPlcComparer, cancelIfRuntimeFingerprintNotValid));
            }

            return compareResults;
        }

        /// <summary>
        /// Writes the result only for online-offline compares that have an online object. If the
        /// object has no property container or no "IECPLCompareResult" adapter, nothing happens and
        /// no error is raised.
        /// </summary>
        private static void SetIecplCompareResultProperty(IIECPLCompareResult iecplCompareResult)
        {
            if(!iecplCompareResult.Scenario.HasFlag(CompareScenarios.OnlineOffline)
               || iecplCompareResult.OnlineCoreObject == null)
            {
                return;
            }

            IPropertyContainer propertyContainer = iecplCompareResult.OnlineCoreObject.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            IPropertyAdapter   propertyAdapter   = propertyContainer?["IECPLCompareResult"];

            if(propertyAdapter != null)
            {
                propertyAdapter.PropertyValue = iecplCompareResult;
            }
        }

        /// <summary>
        /// Maps a core object to a comparer category; the order of the checks decides the result. A
        /// null object gives Unknown, which is different from Unsupported. An object that resolves
        /// to an IECPL object is classified only by its block class: PAF and DB both become
        /// Datablock, and any other class returns Unsupported without reaching the later checks.
        /// </summary>
        internal IECPLComparerObjectTypes GetIecplComparerObjectType(ICoreObject coreObject, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
        {
            if (coreObject == null)
            {
                return IECPLComparerObjectTypes.Unknown;
            }

            IIECPLObject iecplObject = iecplFacade.GetIECPLObject(coreObject);

            if (iecplObject != null)
            {
                switch (iecplObject.Blocktype)
                {
                    case BlockClass.FC:
                        return IECPLComparerObjectTypes.FC;

                    case BlockClass.SFC:
                        return IECPLComparerObjectTypes.SFC;

                    case BlockClass.UDT:
                        return IECPLComparerObjectTypes.Udt;

                    case BlockClass.OB:
                        return IECPLComparerObjectTypes.OB;

                    case BlockClass.PAF: // fall through
                    case BlockClass.DB:
                        return IECPLComparerObjectTypes.Datablock;

                    case BlockClass.SFB:
                        return IECPLComparerObjectTypes.SFB;

                    case BlockClass.FB:
                        return IECPLComparerObjectTypes.FB;

                    default:
                        return IECPLComparerObjectTypes.Unsupported;
                }
            }

            // Tag detection compares type-name prefixes, so any type name beginning with either
            // tag data name is treated as a Tag.
            string fullName = coreObject.GetObjectType().FullName;

            if (fullName.StartsWith(EAMTZTagData.FullName) || fullName.StartsWith(WelratorConstantTagData.FullName))
            {
                return IECPLComparerObjectTypes.Tag;
            }

            // Uses the instance helper, so this method depends on OnAttach having run.
            if (m_Helper.IsTagTable(coreObject))
            {
                return IECPLComparerObjectTypes.TagTable;
            }

            if (coreObject.IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Libraries.IECPLByCopyTypeObject)))
            {
                return IECPLComparerObjectTypes.LibraryType;
            }
            if (coreObject.IsTypeOf(typeof(LibraryMasterCopyData)))
            {
                return IECPLComparerObjectTypes.MasterCopy;
            }
            // Code block, user type and document version objects all share the VersionObject
            // category, which ExecuteCompare's switch does not handle.
            var t = typeof(Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyVersionObject);
            var u = typeof(Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyVersionObject);
            var d = typeof(Siemens.Welrator.Lang.Model.Documents.DocumentDataByCopyVersionObject);
            if (coreObject.IsTypeOf(t) || coreObject.IsTypeOf(u) || coreObject.IsTypeOf(d))
            {
                return IECPLComparerObjectTypes.VersionObject;
            }
            // Any object that exposes a unit service for this unit interface is classified as a
            // Unit.
            var unitService = coreExtensionFacade.GetUnitService<Siemens.Welrator.Lang.ProgUnit.DOLInternal.ISplSwUnit>(coreObject);
            if (unitService != null)
            {
                return IECPLComparerObjectTypes.Unit;
            }
            ICoreAttributes coreAttributes = (ICoreAttributes)coreObject.GetAttributeSet(typeof(ICoreAttributes));

            // The tags folder is recognised only by an exact "ControllerTagsFolder" subtype; an
            // empty or null subtype skips this check.
            if (!string.IsNullOrEmpty(coreAttributes.Subtype)
                && coreAttributes.Subtype.Equals("ControllerTagsFolder"))
            {
                return IECPLComparerObjectTypes.PlcTagsFolder;
            }

            if (DocumentUtilities.IsDocumentCoreObject(coreObject))
            {
                return IECPLComparerObjectTypes.Document;
            }

            return IECPLComparerObjectTypes.Unsupported;
        }

        /// <summary>
        /// Returns null, with compareResult possibly already set, when the target is not connected,
        /// no online object is found, no earlier result was stored, that result's offline object is
        /// missing or deleted, or the helper rejects its online object. Otherwise it returns a
        /// comparer only for Datablock, FC, OB, FB and Udt; SFC and SFB return null here, although
        /// ExecuteCompare handles them.
        /// </summary>
        private IECPLComparer GetComparerForCustomStatusCompare(ICoreObject coreObject, out IECPLCompareResult compareResult)
        {
            compareResult = null;

            if (m_OnlineService == null)
            {
                throw new InvalidOperationException("GetComparerForCustomStatusCompare() can not be used in '" + this.WorkingContext.Scope + "' scope.");
            }
            // Uses the online state of the object's target, not of the object itself.
            bool isOnline = m_OnlineService.GetOnlineState(coreObject.GetTarget()) == TargetOnlineState.Connected;

            // Only allowed if we are online.
            if (!isOnline)
            {
                return null;
            }

            // An offline object is replaced by its online counterpart, because the stored result
            // lives on the online object.
            ICoreObject onlineObject = m_OnlineService.IsOnlineObject(coreObject) ? coreObject : m_OnlineService.FindOnlineObject(coreObject);

            if (onlineObject == null)
            {
                return null;
            }

            IPropertyContainer     propertyContainer = onlineObject.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            IPropertyAdapter       propertyAdapter   = propertyContainer?["IECPLCompareResult"];

            if(propertyAdapter != null)
            {
                compareResult = propertyAdapter.PropertyValue as IECPLCompareResult;
            }

            // Only possible if IECPL cmp result for cur objects is known or at least there is a cmp result done before
            if (compareResult == null || compareResult.OfflineCoreObject == null || compareResult.OfflineCoreObject.IsDeleted
                || ! m_Helper.IsOnlineObjectValid(compareResult.OnlineCoreObject))
            {
                return null;
            }

            IECPLComparer comparer = null;
            // The type is taken from the online object, not from the offline object passed in.
            switch (GetIecplComparerObjectType(onlineObject, m_IecplFacade, m_CoreExtensionFacade))
            {
                case IECPLComparerObjectTypes.Datablock:
                    comparer = m_DataBlockComparer;
                    break;

                case IECPLComparerObjectTypes.FC:
                case IECPLComparerObjectTypes.OB:
                case IECPLComparerObjectTypes.FB:
                    comparer = m_CodeBlockComparer;
                    break;

                case IECPLComparerObjectTypes.Udt:
                    comparer = m_UdtComparer;
                    break;
            }

            return comparer;
        }
        /// <summary>
        /// Offline objects are first mapped to the part that carries fingerprints: a master copy to
        /// its visible part, and a version object to its main visible part. A type object is not
        /// computed itself; the method recurses into each linked version object and returns. If the
        /// mapped part is null, nothing is computed.
        /// </summary>
        private static void ComputeFingerprints(ICoreObject coreObject, bool cancelIfRuntimeFingerprintNotValid)
        {
            if (coreObject == null || coreObject.IsOnlineObject())
            {
                return;
            }
            if (coreObject.IsTypeOf(typeof(LibraryMasterCopyData)))
            {
                coreObject = IecplLibraryTypeHelper.GetVisiblePartOfMasterCopy(coreObject);
            }
            else if (coreObject.IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Libraries.CodeBlockDataByCopyVersionObject))
                || coreObject.IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Libraries.UserTypeDataByCopyVersionObject))
                || coreObject.IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Documents.DocumentDataByCopyVersionObject)))
            {
                coreObject = IecplLibraryTypeHelper.GetMainVisiblePartOfVersionCoreObject(coreObject);
            }
            else if (coreObject.IsTypeOf(typeof(Siemens.Welrator.Lang.Model.Libraries.IECPLByCopyTypeObject)))
            {
                // ConsiderFilterParent is passed when collecting the version objects linked to the
                // type object. The using statement disposes the collection after the recursion.
                using (ICoreObjectCollection linkedObjects =
                    coreObject.GetLinkedObjects(TypeObjectBase.TypeObjectToVersionObject, GetLinkedObjectsFlags.ConsiderFilterParent))
                {
                    foreach (ICoreObject linkedObject in linkedObjects)
                    {
                        ComputeFingerprints(linkedObject, cancelIfRuntimeFingerprintNotValid);
                    }
                }

                return;
            }
            if (coreObject == null)
            {
                return;
            }
            // Objects without a fingerprint container are skipped silently.
            IFingerprintContainer fingerprintContainer = FingerprintHelper.GetFingerprintContainer(coreObject);

            if(fingerprintContainer == null)
            {
                return;
            }
            // Only when cancelling is requested: a runtime fingerprint that is enabled but
            // computes as invalid stops the full computation. A missing runtime fingerprint counts
            // as not enabled, because "?.IsEnabled == true" yields false on null.
            if (cancelIfRuntimeFingerprintNotValid)
            {
                if (fingerprintContainer.TryGetFingerprint(FingerprintId.Runtime)?.IsEnabled == true)
                {
                    IFingerprint runtimeFingerprint = fingerprintContainer.ComputeFingerprint(FingerprintId.Runtime);
                    if (!runtimeFingerprint.IsValid)
                    {
                        return;
                    }
                }
            }

            // Reached for every non-cancelled case and computes all fingerprints in the container.
            fingerprintContainer.ComputeFingerprints();
        }

        /// <summary>
        /// Executes the corresponding compare hook for the given compare result.
        /// If both objects in the compare result are blocks, only the compare of the object 
        /// with the compare logic is executed. If only one object has an implemented hook, 
        /// this hook is executed. If the two objects have different programming languages, 
        /// no compare hook is executed.
        /// </summary>
        private static void ExecuteCompareHooks(IIECPLCompareResult compareResult)
        {
            // Decision by service ids. Object 1 with a non-empty id runs its hook when object 2's
            // id is empty or ordinally equal, and runs no hook when the ids differ. When object
            // 1's id is empty and object 2's is not, object 2's hook runs. When both are empty,
            // nothing runs.
            string serviceIdObject1 = GetCompareHookServiceId(compareResult.CoreObject1);
            string serviceIdObject2 = GetCompareHookServiceId(compareResult.CoreObject2);
            if (!String.IsNullOrEmpty(serviceIdObject1))
            {
                if (String.IsNullOrEmpty(serviceIdObject2) || String.CompareOrdinal(serviceIdObject1, serviceIdObject2) == 0)
                {
                    ExecuteCompareHook(compareResult, serviceIdObject1, true);
                }
                return;
            }

            if (!String.IsNullOrEmpty(serviceIdObject2))
            {
                // Object 1's id is null or empty here and object 2's is not, so this comparison
                // always finds them different.
                if(String.CompareOrdinal(serviceIdObject1, serviceIdObject2) != 0)
                {
                    ExecuteCompareHook(compareResult, serviceIdObject2, false);
                }
            }
        }

        /// <summary>
        /// The hook is loaded from the side that supplied the service id. If it cannot be loaded, a
        /// BlockLogicException is thrown, which aborts the surrounding ExecuteCompare.
        /// </summary>
        private static void ExecuteCompareHook(IIECPLCompareResult compareResult, string serviceId, bool hookIsOnObject1)
        {
            IIECPLCompareHook compareHook = hookIsOnObject1 ?
                GetCompareHook(compareResult.CoreObject1, serviceId) :
                GetCompareHook(compareResult.CoreObject2, serviceId);

            if (compareHook == null)
            {
                throw new BlockLogicException("Could not get IIECPLCompareHook");
            }

            // LeafEquals receives the whole compare result, so the hook sees both sides.
            compareHook.LeafEquals(compareResult);
        }

        /// <summary>
        /// Returns String.Empty when the browsable yields no block or the block's locator has no
        /// compiler description service. Otherwise it returns whatever id the service reports for
        /// the block.
        /// </summary>
        private static string GetCompareHookServiceId(IBrowsable browsable)
        {
            string serviceId = String.Empty;
            IBlock block = GetBlockFromBrowsable(browsable);
            ICompilerDescriptionService compilerDescriptionService = (block == null) ? null :
                block.DlcLocater().GetCommonService<ICompilerDescriptionService>();

            if (compilerDescriptionService != null)
            {
                serviceId = compilerDescriptionService.GetCompareHook(block as IBlockBase);
            }

            return serviceId;
        }

        /// <summary>
        /// The id is looked up through the block's own DLC locator, so the same id can resolve
        /// differently for different blocks. The result is null when the id or the block is null,
        /// or when TryLoadDlc finds nothing.
        /// </summary>
        private static IIECPLCompareHook GetCompareHook(IBrowsable browsable, string serviceId)
        {
            IBlock block = GetBlockFromBrowsable(browsable);
            IIECPLCompareHook compareHook = null;

            if (serviceId != null && block != null)
            {
                compareHook = block.DlcLocater().TryLoadDlc<IIECPLCompareHook>(serviceId);
            }

            return compareHook;
        }

        /// <summary>
        /// Resolves the browsable to a core object, with true as the second argument, and then to
        /// its business-logic block. When no core object is found, the result is null.
        /// </summary>
        private static IBlock GetBlockFromBrowsable(IBrowsable browsable)
        {
            ICoreObject coreObject = IecplUtilitiesFacade.Instance.GetCoreObjectFromBrowsable(browsable, true);

            if (coreObject != null)
            {
                return (IBlock)IecplUtilitiesFacade.Instance.GetBusinessLogicBlock(coreObject);
            }
            return null;
        }
    }

}
