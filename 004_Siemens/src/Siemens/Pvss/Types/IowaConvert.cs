namespace Siemens.Pvss.Types
{
  using System;
  using System.Collections.Generic;

  internal partial class IowaConvert
  {
    internal static unsafe LangText LangTextMngd (global::NativeLangText* unmngd, int indxLt)
    {
      // One entry per configured language, indexed by language number as a byte, so more than 256
      // languages would wrap.
      string[] arrLts = new string[StandAlone.s_CountLanguages];
      for (int indx = 0; indx < arrLts.Length; ++indx) {
        string ws = IowaConvert.StringMngd(NativeHelper.GetCharPointer(NativeHelper.GetLangTextEntry(unmngd, (Byte)indx)));
        arrLts[indx] = ws;
      }
      return new LangText(arrLts, indxLt);
    }

    internal static VariantType VariantTypeMngd (global::VariableType vt)
    {
      return (VariantType)vt;
    }

    internal static global::VariableType VariantTypeUnmngd (VariantType vt)
    {
      return (global::VariableType)vt;
    }

    internal static unsafe string StringMngd (global::CharString* unmngd)
    {
      return IowaConvert.StringMngd(NativeHelper.GetCharPointer(unmngd));
    }

    internal static unsafe DateTime DateTimeLocalMngd (global::PVSSTime* unmngd)
    {
      // Native time is counted in seconds from the engine's null time; the UTC variant skips the
      // local conversion.
      DateTime dtMngd = AlertTime.sPvssNullDateTime.AddSeconds(NativeHelper.GetSeconds(unmngd));
      return dtMngd.ToLocalTime();
    }

    internal static unsafe DateTime DateTimeUtcMngd (global::PVSSTime* unmngd)
    {
      DateTime dtMngd = AlertTime.sPvssNullDateTime.AddSeconds(NativeHelper.GetSeconds(unmngd));
      return dtMngd;
    }

    internal static unsafe global::PVSSTime* DateTimeUnmngd (global::PVSSTime* unmngd, DateTime mngd)
    {
      // Non-UTC values, including Unspecified, are converted to UTC before taking the offset, so
      // the stored seconds are always UTC.
      if (DateTimeKind.Utc != mngd.Kind) {
        mngd = mngd.ToUniversalTime();
      }
      // Times before the engine's null time cannot be represented and are written through the
      // parameterless setter instead.
      if (mngd < AlertTime.sPvssNullDateTime) {
        NativeHelper.SetSeconds(unmngd);
        return unmngd;
      }
      TimeSpan ts = mngd.Subtract(AlertTime.sPvssNullDateTime);
      NativeHelper.SetSeconds(unmngd, ts.TotalSeconds);
      return unmngd;
    }

    internal static unsafe AlertTimeDpVariants AtdvMngd (global::AlertAttrList* unmngd, int indxLt)
    {
      int index = 0;
      // The array is sized from the item count up front, so the iteration must yield no more items
      // than that count.
      DpVariant[] arr = new DpVariant[NativeHelper.GetItemCount(unmngd)];
      for (global::DpVCItem* iter = NativeHelper.GetFirstItem(unmngd); null != iter; iter = NativeHelper.GetNextItem(unmngd)) {
        DpVariant dv = IowaConvert.DvMngd(iter, indxLt);
        // The refresh flag belongs to the whole attribute list, so it is copied onto every variant
        // in it.
        if (0 != NativeHelper.IsRefresh(unmngd)) {
          dv._internalStatus |= DpVariant.s_IsRefresh;
        }
        arr[index++] = dv;
      }
      return new AlertTimeDpVariants(IowaConvert.AlertTimeMngd(NativeHelper.GetAlertTime(unmngd)), arr);
    }

    internal static unsafe AlertTimeDpVariants[] AtdvArrMngd (global::DpMsgAlert* answer, int indxLt)
    {
      List<AlertTimeDpVariants> list = new List<AlertTimeDpVariants>();
      for (global::AlertAttrList* iter = NativeHelper.GetFirstAttrList(answer); null != iter; iter = NativeHelper.GetNextAttrList(answer)) {
        list.Add(IowaConvert.AtdvMngd(iter, indxLt));
      }
      return list.ToArray();
    }

    /// <summary>
    /// Returns a shared buffer that only grows. Callers must not keep it across calls or use it
    /// from two threads at once, and it may be larger than minSize.
    /// </summary>
    internal static byte[] GetByteArray (int minSize)
    {
      if (IowaConvert.__ByteArray.Length < minSize) {
        IowaConvert.__ByteArray = new byte[minSize];
      }
      return IowaConvert.__ByteArray;
    }

    /// <summary>Marshal an error framework ill-token by a harmless DpVariantTime with the null time</summary>
    /// <param name="dpId">can be IntPtr(0) and will than be set to UndefDpIdentifier</param>
    /// <param name="pEc">InFaceError</param>
    private static unsafe DpVariantTime DpVariantTimeError (global::NativeDpIdentifier* dpId, global::ErrClass* pEc)
    {
      DpVariantTime dvt = new DpVariantTime(IowaConvert.DpIdMngd(dpId, null, null), AlertTime.sPvssNullDateTime);
      IowaConvert.LoadError(dvt, pEc);
      return dvt;
    }

    /// <summary>Marshal an error framework ill-token by a harmless pair of empty-values AlertTime.Empty plus one DpVariant</summary>
    /// <param name="dpId">can be IntPtr(0) and will than be set to UndefDpIdentifier</param>
    /// <param name="pEc">InFaceError</param>
    private static unsafe AlertTimeDpVariants AlertTimeDpVariantsError (global::NativeDpIdentifier* dpId, global::ErrClass* pEc)
    {
      DpVariant dv = IowaConvert.DpVariantError(dpId, pEc);
      DpVariant[] arr = new DpVariant[1];
      arr[0] = dv;
      return new AlertTimeDpVariants(AlertTime.Empty, arr);
    }

    // This is the interface between C and C#

    /// <summary>PVSS-C: Must be ready to take a substituted empty array -> not null</summary>
    private static DpIdentifier[] sEmptyDpIdentifierArray = new DpIdentifier[0];

    /// <summary>PVSS-C: Must be ready to take a substituted empty array -> not null</summary>
    private static DpVariant[] sEmptyDpVariantArray = new DpVariant[0];

    /// <summary>PVSS-C: Must be ready to take a substituted empty array -> not null</summary>
    private static AlertTimeDpVariants[] sEmptyAlertTimeDpVariantsArray = new AlertTimeDpVariants[0];

    /// <summary>
    /// Initial size is chosen to hold the largest payload observed so far without reallocating.
    /// </summary>
    private static byte[] __ByteArray = new byte[850000]; // 8.Apr.21: 793.687
  }
}
