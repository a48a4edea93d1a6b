/*
 * Helpers for checking and reporting on data-point values during import, delete and set
 * operations. One routine compares a value read back against the value written, element by
 * element, and appends numbered difference lines to a formatter. The others walk a type tree to
 * collect per-leaf driver identifiers, rewrite message text into friendlier wording, lazily create
 * error and log builders, and split a dynamic string list into key/value pairs. The lazy helpers
 * take the current builder or log and return the one to keep using, so callers must store the
 * returned reference to keep text accumulating in one place.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

using Siemens.Pvss.Types;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Dpt;
using Siemens.Pvss.Mgr.Intern;

internal partial class NativeHalf
{
  /// <summary>
  /// Appends at most one line to cfDelta and returns the counter advanced by the number of lines
  /// written. Each line is numbered with the counter's value before increment, so with countDif=5 a
  /// single reported difference prints "5: ..." and the method returns 6.
  /// </summary>
  internal static unsafe int  // Counter to generate error messages.
    ReportVariantDifferences(HlwaDpImportSet* e, VisitFmt cfDelta, int countDif,
      DpIdentifier dpIdGet, Variant vGet, Variant vSet)
  {
    // Strips the DynVarSpecific flag bits from both types so a flag-only difference does not count
    // as a type mismatch.
    VariantType typGet = vGet.DataType & ~VariantType.DynVarSpecific,
      typSet = vSet.DataType & ~VariantType.DynVarSpecific;
    // A type mismatch ends the comparison at once, since the typed array accessors below would not
    // be meaningful across different types.
    if (typGet != typSet)
    {
      cfDelta.Newline();
      cfDelta.AppendFormat("{0}: {1}: dpGet={2} differs dpSet={3}", countDif++, dpIdGet, typGet, typSet);
      return countDif;
    }

    // Shared element count for every array case except Bit64Array, which uses its own local.
    int cntFl32Arrge;
    switch (typGet)
    {
      case VariantType.Time64:
      case VariantType.Bool:
      case VariantType.Int32:
      case VariantType.UInt32:
      case VariantType.Float64:
      case VariantType.Text:
      case VariantType.Bit32:
      case VariantType.UInt8:
      case VariantType.DPID:
      case VariantType.LangText:
      case VariantType.Blob:
      case VariantType.Int64:
      case VariantType.UInt64:
      case VariantType.Bit64:
        // Scalar and single-value types are reported without comparing, printing both whole values
        // through their default formatting.
        cfDelta.Newline();
        cfDelta.AppendFormat("{0}: {1}: dpGet={2} differs dpSet={3}", countDif++, dpIdGet, vGet, vSet);
        break;
      // Every array case follows the same pattern: a length mismatch gives one line with both
      // lengths, otherwise only the first differing index is reported and the loop stops. Equal
      // arrays, including two empty ones, add nothing.
      case VariantType.Int32Array:
        int[] qInt32Arrgo = vGet.SInt32ArrayValue, qInt32Arrso = vSet.SInt32ArrayValue;
        cntFl32Arrge = qInt32Arrgo.Length;
        if (cntFl32Arrge != qInt32Arrso.Length)
        {
          cfDelta.Newline();
          // The type name goes into placeholder {2} on both sides, so a line reads like "3: <dp>:
          // dpGet=Int32Array(length=4) differs dpSet=Int32Array(length=5)".
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qInt32Arrgo.Length, qInt32Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            // CompareTo returns zero on equality; any non-zero result marks the first mismatch.
            if (0 != qInt32Arrgo[i].CompareTo(qInt32Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qInt32Arrgo[i], qInt32Arrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.Time64Array:
        DateTime[] qFl32Arrdt = vGet.DateTimeUtcArrayValue, qFl32Arrsdt = vSet.DateTimeUtcArrayValue;
        cntFl32Arrge = qFl32Arrdt.Length;
        if (cntFl32Arrge != qFl32Arrsdt.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qFl32Arrdt.Length, qFl32Arrsdt.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qFl32Arrdt[i].CompareTo(qFl32Arrsdt[i]))
            {
              cfDelta.Newline();
              // Time values go through HelperFormat.DateTime so both sides print in the same
              // format rather than the default DateTime text.
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, HelperFormat.DateTime(qFl32Arrdt[i]), HelperFormat.DateTime(qFl32Arrsdt[i]));
              break;
            }
          }
        }
        break;
      case VariantType.BoolArray:
        bool[] qBiBoolArrgo = vGet.BoolArrayValue, qBiBoolArrso = vSet.BoolArrayValue;
        cntFl32Arrge = qBiBoolArrgo.Length;
        if (cntFl32Arrge != qBiBoolArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qBiBoolArrgo.Length, qBiBoolArrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qBiBoolArrgo[i].CompareTo(qBiBoolArrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qBiBoolArrgo[i], qBiBoolArrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.Float64Array:
        double[] qFl64Arrgo = vGet.DoubleArrayValue, qFl64Arrso = vSet.DoubleArrayValue;
        cntFl32Arrge = qFl64Arrgo.Length;
        if (cntFl32Arrge != qFl64Arrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qFl64Arrgo.Length, qFl64Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qFl64Arrgo[i].CompareTo(qFl64Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qFl64Arrgo[i], qFl64Arrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.UInt32Array:
        uint[] qUInt32Arrgo = vGet.UInt32ArrayValue, qUInt32Arrso = vSet.UInt32ArrayValue;
        cntFl32Arrge = qUInt32Arrgo.Length;
        if (cntFl32Arrge != qUInt32Arrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qUInt32Arrgo.Length, qUInt32Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qUInt32Arrgo[i].CompareTo(qUInt32Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qUInt32Arrgo[i], qUInt32Arrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.TextArray:
        string[] qTxArrgo = vGet.StringArrayValue, qTxArrso = vSet.StringArrayValue;
        cntFl32Arrge = qTxArrgo.Length;
        if (cntFl32Arrge != qTxArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qTxArrgo.Length, qTxArrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qTxArrgo[i].CompareTo(qTxArrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qTxArrgo[i], qTxArrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.Bit32Array:
        uint[] qBit32Arrgo = vGet.Bit32ArrayValue, qBit32Arrso = vSet.Bit32ArrayValue;
        cntFl32Arrge = qBit32Arrgo.Length;
        if (cntFl32Arrge != qBit32Arrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qBit32Arrgo.Length, qBit32Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qBit32Arrgo[i].CompareTo(qBit32Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qBit32Arrgo[i], qBit32Arrso[i]);
              break;
            }
          }
        }
        break;
      // Blob arrays are compared on two levels: outer length, then each inner blob's length, then
      // the bytes of each inner blob.
      case VariantType.BlobArray:
        byte[][] qBloArrgo = vGet.BlobArrayValue, qBloArrso = vSet.BlobArrayValue;
        cntFl32Arrge = qBloArrgo.Length;
        if (cntFl32Arrge != qBloArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qBloArrgo.Length, qBloArrso.Length);
          // A break inside the if leaves the switch, so the per-blob loop below runs only when the
          // outer lengths match.
          break;
        }
        for (var j = 0; j < cntFl32Arrge; j++)
        { // Sizes match, loop all blob elements for all subelements.
          var cntElj = qBloArrgo[j].Length;
          if (cntElj != qBloArrso[j].Length)
          {
            cfDelta.Newline();
            cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]:#={4} differs dpSet={2}[{3}]:#={5}", countDif++, dpIdGet, typGet, j, qBloArrgo[j].Length, qBloArrso[j].Length);
            // Unlike the other array cases, the first difference found here returns directly, so
            // at most one line is written for the whole blob array.
            return countDif;
          }
          for (int k = 0; k < cntElj; k++)
          {
            if (0 != qBloArrgo[j][k].CompareTo(qBloArrso[j][k]))
            {
              cfDelta.Newline();
              // Placeholder {6} carries the byte index k, giving output like
              // "dpGet=BlobArray[2][7]=10 differs dpSet=BlobArray[2][7]=11".
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}][{6}]={4} differs dpSet={2}[{3}][{6}]={5}", countDif++, dpIdGet, typGet, j, qBloArrgo[j][k], qBloArrso[j][k], k);
              return countDif;
            }
          }
        }
        break;
      case VariantType.UInt64Array:
        ulong[] qUIntt64Arrgo = vGet.UInt64ArrayValue, qUIntt64Arrso = vSet.UInt64ArrayValue;
        cntFl32Arrge = qUIntt64Arrgo.Length;
        if (cntFl32Arrge != qUIntt64Arrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qUIntt64Arrgo.Length, qUIntt64Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qUIntt64Arrgo[i].CompareTo(qUIntt64Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qUIntt64Arrgo[i], qUIntt64Arrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.Int64Array:
        long[] qInt64Arrgo = vGet.SInt64ArrayValue, qInt64Arrso = vSet.SInt64ArrayValue;
        cntFl32Arrge = qInt64Arrgo.Length;
        if (cntFl32Arrge != qInt64Arrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qInt64Arrgo.Length, qInt64Arrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qInt64Arrgo[i].CompareTo(qInt64Arrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qInt64Arrgo[i], qInt64Arrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.UInt8Array:
        byte[] qNiArrgo = vGet.UInt8ArrayValue, qNiArrso = vSet.UInt8ArrayValue;
        cntFl32Arrge = qNiArrgo.Length;
        if (cntFl32Arrge != qNiArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qNiArrgo.Length, qNiArrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qNiArrgo[i].CompareTo(qNiArrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qNiArrgo[i], qNiArrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.LangTextArray:
        LangText[] qLTaArrgo = vGet.LangTextArrayValue, qLTaArrso = vSet.LangTextArrayValue;
        cntFl32Arrge = qLTaArrgo.Length;
        if (cntFl32Arrge != qLTaArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qLTaArrgo.Length, qLTaArrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qLTaArrgo[i].CompareTo(qLTaArrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qLTaArrgo[i], qLTaArrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.DPIDArray:
        DpIdentifier[] qDpiArrgo = vGet.DpIdentifierArrayValue, qDpiArrso = vSet.DpIdentifierArrayValue;
        cntFl32Arrge = qDpiArrgo.Length;
        if (cntFl32Arrge != qDpiArrso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})", countDif++, dpIdGet, typGet, qDpiArrgo.Length, qDpiArrso.Length);
        }
        else
        {
          for (int i = 0; i < cntFl32Arrge; i++)
          {
            if (0 != qDpiArrgo[i].CompareTo(qDpiArrso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}", countDif++, dpIdGet, typGet, i, qDpiArrgo[i], qDpiArrso[i]);
              break;
            }
          }
        }
        break;
      case VariantType.Bit64Array:
        ulong[] qArgo = vGet.Bit64ArrayValue, qAso = vSet.Bit64ArrayValue;
        var cnt = qArgo.Length;
        if (cnt != qAso.Length)
        {
          cfDelta.Newline();
          cfDelta.AppendFormat("{0}: {1}: dpGet={2}(length={3}) differs dpSet={2}(length={4})",
            countDif++, dpIdGet, typGet, qArgo.Length, qAso.Length);
        }
        else
        {
          for (int i = 0; i < cnt; i++)
          {
            if (0 != qArgo[i].CompareTo(qAso[i]))
            {
              cfDelta.Newline();
              cfDelta.AppendFormat("{0}: {1}: dpGet={2}[{3}]={4} differs dpSet={2}[{3}]={5}",
                countDif++, dpIdGet, typGet, i, qArgo[i], qAso[i]);
              break;
            }
          }
        }
        break;
      // Types without a case add no line and leave the counter unchanged.
      default:
        break;
    }
    return countDif;
  }

  /// <summary>
  /// Walks the type tree depth first from dpNode and adds one "&lt;element&gt;:_distrib.._driver"
  /// identifier to listRead for each leaf reached. Leaves are visited in child-array order, and
  /// identifiers are appended to the caller's list without any check for duplicates.
  /// </summary>
  internal static unsafe void CollectDriverIdentifiers(HlwaDpDelete* e, DpIdentifier dpId, string nameDpeTypeReference,
    DptNode dpNode, List<DpIdentifier> listRead)
  {
    bool isLeaf = true;
    // The local is always true, so this branch is simply the leaf test.
    if (isLeaf == dpNode.IsLeafNode)
    { // Fast: add HI Object, read leafs DpElem distribution.
      // AssembleDpeString builds the full element name for this node from the data-point name,
      // which then prefixes the driver config suffix.
      string nameSysOnTheNode = dpNode.AssembleDpeString(dpId.Name);
      listRead.Add(new DpIdentifier("{0}:_distrib.._driver", nameSysOnTheNode));
    }
    else
    { // Not that fast.
      // An inner node with a null child array contributes nothing.
      DptNode[] children = dpNode.ChildNodes;
      if (!object.ReferenceEquals(null, children))
      {
        for (int i = 0, cnt = children.Length; i < cnt; ++i)
        {
          CollectDriverIdentifiers(e, dpId, nameDpeTypeReference, children[i], listRead);
        }
      }
    }
  }

  /// <summary>
  /// Rewrites message text into friendlier wording: the builder itself is changed by the Replace
  /// calls, and the result also passes through a regex before being returned as a string.
  /// </summary>
  internal static unsafe string NormalizeDpMessage(HlwaDpDelete* e, StringBuilder builder)
  {
    builder.Replace("]: DP: ", "]: Data point: ");
    builder.Replace(" ¦ ", "   ");
    // Replacing with null removes every occurrence of the fragment.
    builder.Replace(": List<FYI_DpCns>", null);
    var s = builder.ToString();
    // Matches "CNS:" or "CNS (...):" with any parenthesised text, so "CNS (view):" and "CNS:" both
    // become "  Node:".
    return new Regex(@"CNS( \([^)]+\))?:",
      RegexOptions.ExplicitCapture | RegexOptions.Compiled | RegexOptions.CultureInvariant).Replace(s, "  Node:");
  }

  // Gather errors on dpSet().
  internal static unsafe StringBuilder EnsureErrorBuilder(HlwaDpSetFireAndForget* e, StringBuilder builder)
  {
    // The header is written only when the builder is first created; later calls return the same
    // builder so further errors are appended under one header.
    if (builder == null)
    {
      builder = new StringBuilder("The WinCC OA API asynchronously returned an error on a former dpSet():");
    }
    return builder;
  }

  /// <summary>
  /// Turns each "key+value" string of the dynamic string list into a dictionary entry. Problems
  /// found while parsing are gathered in one log, which is written to the error trace together with
  /// the raw content only if at least one problem occurred.
  /// </summary>
  internal static Dictionary<string, string> ParseDynStringValues(DpVariant dvDynString)
  {
    var vf = default(VisitFmt);
    var dp = dvDynString._dpIdentifier;
    var strings = dvDynString.Variant.StringArrayValue;
    var count = strings.Length;
    // Capacity is the entry count; skipped or malformed entries just leave it partly unused.
    var dictKeys = new Dictionary<string, string>(count);

    // Need to skip an old string as key:
    int startPos = 0;
    // The old-schema entry is skipped only when the list has more than one element, so a
    // one-element list starting with '+' is parsed normally and yields an empty key.
    if (count > 1 && '+' == strings[0][0])
    {
      startPos = 1;
      vf = EnsureCorruptedTagLog(dp, vf);
      vf.Newline("Old schema detected (CoHoMm should have taken over by now).");
    }
    for (var index = startPos; index < count; ++index)
    {
      var kvTag = strings[index];
      // Splitting at the first '+' lets values contain '+': "unit+m+s" gives key "unit" and value
      // "m+s".
      var posSep = kvTag.IndexOf('+');
      if (-1 != posSep)
      {
        var key = kvTag.Substring(0, posSep);
        var val = kvTag.Substring(posSep + 1);
        // A list that repeats a key keeps the last value for that key.
        dictKeys[key] = val;
      }
      else 
      {	// Separator missing.
        // Entries without a separator are logged with their index and left out of the dictionary.
        vf = EnsureCorruptedTagLog(dp, vf);
        vf.Newline("[{0}]: missing key separator: {1}", index, HelperFormat.String(kvTag));
      }
    }

    // A log exists only if one of the branches above created it, so clean input produces no trace
    // output.
    if (!object.ReferenceEquals(null, vf))
    {// add raw inf.
      vf.Newline();
      vf.Visit("Raw content: ", dvDynString);
      TrcWrp.Err(vf.ToString());
    }

    return dictKeys;
  }

  /// <summary>
  /// Returns vf unchanged if it already exists; otherwise creates a log whose header names the data
  /// point, so the header appears once however many problems follow.
  /// </summary>
  internal static VisitFmt EnsureCorruptedTagLog(DpIdentifier dp, VisitFmt vf)
  {
    if (object.ReferenceEquals(null, vf))
    {
      vf = new VisitFmt();
      vf.AppendFormat("Corrupted key/value tags for DP={0}: ", dp.NameDpId);
      // The indented formatter returned by Indent replaces the original, so later Newline calls
      // write under the header.
      vf = vf.Indent(false, 2);
    }
    return vf;
  }

  internal static unsafe void RunCovQueryStub(HlwaDpCovQuery* e, DpHLGroup* group)
  {
    TrcWrp.Err("Not implemented");
  }
}
