// Own logic of the library content: what one version of an element has in common wherever the content lists it
// (in several folders, or for several PLC families), checked when the content is read.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    internal partial class InternalElementNode
    {
        /// <summary>
        /// Checks that this node of a version tells the same of the version as the node first read for it (the same element
        /// in another folder): type, library, version and needed engineering version; in library scope, where the library
        /// keeps one element per version, also the command, help and favourite it is written with.
        /// </summary>
        public void CommonLibInfoIsEqual(InternalElementNode internalElementNode2, bool isLibraryScope)
        {
            var differing = new List<string>();
            CommonLibInfo.Compare(differing, "TypeGUID", TypeGuid, internalElementNode2.TypeGuid);
            CommonLibInfo.Compare(differing, "Type", Type, internalElementNode2.Type);
            CommonLibInfo.Compare(differing, "LibGUID", LibGuid, internalElementNode2.LibGuid);
            CommonLibInfo.Compare(differing, "DisplayVersion", Version, internalElementNode2.Version);
            CommonLibInfo.Compare(differing, "SubMinorVersion", SubMinorVersion, internalElementNode2.SubMinorVersion);
            CommonLibInfo.Compare(differing, "IsLibraryElement", IsLibraryElement, internalElementNode2.IsLibraryElement);
            CommonLibInfo.Compare(differing, "NeededEsVersion", NeededEsMajorVersion + "." + NeededEsMinorVersion + "." + NeededEsSpVersion,
                internalElementNode2.NeededEsMajorVersion + "." + internalElementNode2.NeededEsMinorVersion + "." + internalElementNode2.NeededEsSpVersion);
            CommonLibInfo.Compare(differing, "DerivedFrom", DerivedFromVersionTypeGuidHt, internalElementNode2.DerivedFromVersionTypeGuidHt);
            if (isLibraryScope)
            {
                CommonLibInfo.Compare(differing, "CommandID", CommandId, internalElementNode2.CommandId);
                CommonLibInfo.Compare(differing, "ArgumentKey", ArgumentKey, internalElementNode2.ArgumentKey);
                CommonLibInfo.Compare(differing, "ArgumentValue", ArgumentValue, internalElementNode2.ArgumentValue);
                CommonLibInfo.Compare(differing, "HelpFile", HelpFile, internalElementNode2.HelpFile);
                CommonLibInfo.Compare(differing, "DefaultFavourite", DefaultFavourite, internalElementNode2.DefaultFavourite);
            }
            CommonLibInfo.ThrowIfDiffering(differing, "element version '" + VersionGuid + "'");
        }
    }

    internal partial class InternalElementPart
    {
        /// <summary>Checks that a part of a version has the same instance DB default name as the part of that block name first read for the version (for another PLC family).</summary>
        public void CommonLibInfoIsEqual(InternalElementPart comparePartInfo, string s7CodeBlockName, bool isLibraryScope)
        {
            var differing = new List<string>();
            CommonLibInfo.Compare(differing, "InstanceDB DefaultNameResID", DBDefaultNameResID, comparePartInfo.DBDefaultNameResID);
            CommonLibInfo.ThrowIfDiffering(differing, "part '" + s7CodeBlockName + "'");
        }
    }

    internal partial class InternalElementPLCSpezifica
    {
        /// <summary>
        /// Checks that what a version has for a PLC family is what the content first told for that version and family: its
        /// names, parts, needed language level, system blocks, data types and features; in library scope also its
        /// programming languages and compatibility keys.
        /// </summary>
        public void CommonLibInfoIsEqual(InternalElementPLCSpezifica checkedInternalElementPLCSpezifica, Guid versionGuid, string singlePlc, bool isLibraryScope)
        {
            InternalElementPLCSpezifica other = checkedInternalElementPLCSpezifica;
            var differing = new List<string>();
            CommonLibInfo.Compare(differing, "NameList", SpecificName, other.SpecificName);
            CommonLibInfo.Compare(differing, "PartList", PartSpecificaHt == null ? null : PartSpecificaHt.Keys, other.PartSpecificaHt == null ? null : other.PartSpecificaHt.Keys);
            CommonLibInfo.Compare(differing, "NeededLanguageLevel", NeededLl, other.NeededLl);
            CommonLibInfo.Compare(differing, "NeededSFBs", NeededSfBs, other.NeededSfBs);
            CommonLibInfo.Compare(differing, "NeededSFCs", NeededSfCs, other.NeededSfCs);
            CommonLibInfo.Compare(differing, "OptionalUsedSFBs", OptionalUsedSfBs, other.OptionalUsedSfBs);
            CommonLibInfo.Compare(differing, "OptionalUsedSFCs", OptionalUsedSfCs, other.OptionalUsedSfCs);
            CommonLibInfo.Compare(differing, "NeededDataTypes", NeededDataTypes, other.NeededDataTypes);
            CommonLibInfo.Compare(differing, "NeededSDTs", NeededSdTs, other.NeededSdTs);
            CommonLibInfo.Compare(differing, "BooleanFeature", NeededBooleanFeatures, other.NeededBooleanFeatures);
            CommonLibInfo.Compare(differing, "IntegerFeature", NeededIntegerFeatures == null ? null : NeededIntegerFeatures.Select(f => f.Key + f.Value.Relation + f.Value.Value),
                other.NeededIntegerFeatures == null ? null : other.NeededIntegerFeatures.Select(f => f.Key + f.Value.Relation + f.Value.Value));
            if (isLibraryScope)
            {
                CommonLibInfo.Compare(differing, "ProgrammingLanguages", LangSpezificaHt.Keys, other.LangSpezificaHt.Keys);
                CommonLibInfo.Compare(differing, "CompatibilityKeys", CommonLibInfo.Pairs(CompatibilityKeys), CommonLibInfo.Pairs(other.CompatibilityKeys));
            }
            CommonLibInfo.ThrowIfDiffering(differing, "element version '" + versionGuid + "' on PLC '" + singlePlc + "'");
        }
    }

    /// <summary>Comparison of the content's values: single values by value, lists and tables by their entries in any order.</summary>
    internal static class CommonLibInfo
    {
        public static void Compare(List<string> differing, string name, object value, object value2)
        {
            if (!Entries(value).SequenceEqual(Entries(value2))) differing.Add(name);
        }

        private static IEnumerable<string> Entries(object value)
        {
            if (value == null) return new string[0];
            var list = value is string ? null : value as IEnumerable;
            return list == null ? new[] { value.ToString() } : list.Cast<object>().Select(Convert.ToString).OrderBy(e => e, StringComparer.Ordinal);
        }

        /// <summary>The rows of a table of key and value.</summary>
        public static IEnumerable<string> Pairs(string[,] table)
        {
            return table == null ? null : Enumerable.Range(0, table.GetLength(0)).Select(i => table[i, 0] + "=" + table[i, 1]);
        }

        public static void ThrowIfDiffering(List<string> differing, string what)
        {
            if (differing.Count > 0)
                throw new BlockLogicException("The library content tells different things of " + what + ": " + string.Join(", ", differing) + ".");
        }
    }
}
