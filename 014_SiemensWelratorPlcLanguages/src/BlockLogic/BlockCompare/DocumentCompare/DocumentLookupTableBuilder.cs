/*
 * Builds a lookup table that pairs left and right documents by a path-derived identifier. Each
 * side is read through its working context's document data service and filtered to the given unit
 * names. Entries are fed in ascending case-insensitive identifier order to the left or right input
 * of a SortedPairMergeHelper, and Merge produces the table. As a side effect, every document seen
 * on either side is recorded in the caller's objectIdToDocument dictionary under its core object
 * id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Extensions;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Documents.DOLInternal.DocumentService.Integration;
using Siemens.Welrator.Lang.Documents.DOLInternal.TIA.DocumentService;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using StringComparer = System.StringComparer;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare.DocumentCompare;

internal static class DocumentLookupTableBuilder
{
    /// <summary>
    /// Multi-unit variant: the unit name is prefixed to each identifier, so a document only pairs
    /// with a document at the same path inside an equally named unit.
    /// </summary>
    internal static IMatchLookupTable<ObjectId> CreateLookupTableForDocument(ICoreObject leftContainer,
        ICoreObject rightContainer, ICoreObject leftTarget, ICoreObject rightTarget,
        IEnumerable<ICoreObject>? leftUnits, IEnumerable<ICoreObject>? rightUnits,
        Dictionary<ObjectId, ITiaDocumentData> objectIdToDocument)
    {
        if (objectIdToDocument == null)
        {
            throw new ArgumentNullException(nameof(objectIdToDocument));
        }

        var mergeHelper = new SortedPairMergeHelper<ObjectId, string>();
        // A side whose container or target is null adds nothing, so the merge sees only one input
        // for it.
        if (leftContainer != null && leftTarget != null)
        {
            AddToLookupTable(
                leftContainer,
                leftTarget,
                leftUnits?.Select(a => a.GetName()),
                objectIdToDocument,
                mergeHelper.AddLeft,
                matchWithUnitName: true);
        }

        if (rightContainer != null && rightTarget != null)
        {
            AddToLookupTable(
                rightContainer,
                rightTarget,
                rightUnits?.Select(a => a.GetName()),
                objectIdToDocument,
                mergeHelper.AddRight,
                matchWithUnitName: true);
        }

        return mergeHelper.Merge();
    }

    /// <summary>
    /// Single-unit variant: the unit name is left out of the identifier, so documents at the same
    /// path inside differently named units still pair.
    /// </summary>
    internal static IMatchLookupTable<ObjectId> CreateLookupTableForDocument(ICoreObject leftTarget,
        ICoreObject rightTarget, ISplSwUnit leftUnit, ISplSwUnit rightUnit,
        Dictionary<ObjectId, ITiaDocumentData> objectIdToDocument)
    {
        if (objectIdToDocument == null)
        {
            throw new ArgumentNullException(nameof(objectIdToDocument));
        }

        var mergeHelper = new SortedPairMergeHelper<ObjectId, string>();
        if (leftTarget != null && leftUnit != null)
        {
            AddToLookupTable(
                leftUnit.CoreObject,
                leftTarget,
                new[] {leftUnit.Name},
                objectIdToDocument,
                mergeHelper.AddLeft,
                matchWithUnitName: false);
        }

        if (rightTarget != null && rightUnit != null)
        {
            AddToLookupTable(
                rightUnit.CoreObject,
                rightTarget,
                new[] {rightUnit.Name},
                objectIdToDocument,
                mergeHelper.AddRight,
                matchWithUnitName: false);
        }

        return mergeHelper.Merge();
    }

    private static void AddToLookupTable(ICoreObject contextProvider, ICoreObject target,
        IEnumerable<string>? units, IDictionary<ObjectId, ITiaDocumentData> objectIdToDocument,
        Action<ObjectId, string> addToMerger, bool matchWithUnitName)
    {
        // If the context provider does not offer IWorkingContextProvider, this side silently
        // contributes no entries.
        if (contextProvider.TryGetService(out IWorkingContextProvider? workingContextProvider))
        {
            AddToLookupTable(
                workingContextProvider.WorkingContext,
                target,
                units,
                objectIdToDocument,
                addToMerger,
                matchWithUnitName);
        }
    }

    private static void AddToLookupTable(IWorkingContext workingContext,
        ICoreObject target, IEnumerable<string>? unitNames, IDictionary<ObjectId, ITiaDocumentData> objectIdToDocument,
        Action<ObjectId, string> addToMerger, bool matchWithUnitName)
    {
        // Unit names are compared case-insensitively, matching the ordering comparer used below.
        var unitNamesSet = unitNames.ToHashSet(StringComparer.OrdinalIgnoreCase);

        var documentDataServiceFactory = workingContext.DlcResolver.Get<ITiaDocumentDataServiceFactory>();
        // Only documents whose path yields a unit name contained in unitNamesSet are returned by
        // the service.
        var documentDataService = documentDataServiceFactory.Create(target, data
            => UnitNameFromDocumentResolver.TryExtractUnitName(data.Path, out var unitName) &&
               unitNamesSet.Contains(unitName));

        // Match on Path:
        var orderedDocumentIdentifier = documentDataService
                                        .GetDocuments()
                                        .Select(tiaDocumentData =>
                                        {
                                            // Falls back to the bare document name when no path
                                            // within a unit can be extracted from the document
                                            // path.
                                            var identifier = tiaDocumentData.Name;
                                            // Example: name "Main", folders ["A","B"] and unit "U"
                                            // give "A\B\Main" on Windows, or "U\A\B\Main" when
                                            // matchWithUnitName is true.
                                            if (UnitNameFromDocumentResolver.TryExtractPathWithinUnit(
                                                    tiaDocumentData.Path,
                                                    out var documentPath,
                                                    out var unitName))
                                            {
                                                identifier = string.Join(
                                                    Path.DirectorySeparatorChar.ToString(),
                                                    documentPath.Append(identifier).ToArray());

                                                if (matchWithUnitName)
                                                {
                                                    identifier = string.Join(
                                                        Path.DirectorySeparatorChar.ToString(),
                                                        unitName, identifier);
                                                }
                                            }

                                            return (tiaDocumentData, identifier);
                                        })
                                        .OrderBy(a => a.identifier, StringComparer.OrdinalIgnoreCase);

        // The merge helper receives entries in this sorted order, one call per document.
        foreach (var (tiaDocumentData, name) in orderedDocumentIdentifier)
        {
            addToMerger(tiaDocumentData.CoreObject.Id, name);
            // The indexer overwrites any earlier entry with the same id, and left and right sides
            // share this dictionary.
            objectIdToDocument[tiaDocumentData.CoreObject.Id] = tiaDocumentData;
        }
    }
}
