// Stands for the NC device's native active-alarm COM service (source list and event blocks), over the NcDevice alarm list.
using System;
using System.Runtime.InteropServices;
using NcServices;

/// <summary>Result of an alarm service call.</summary>
public struct SlError { public int type; }

public enum SlResponse { SL_NO_ERROR = 0, SL_ERROR = 1 }

/// <summary>A native wide string.</summary>
public struct SlNativeString
{
    public IntPtr p;
    public string Marshal() { return System.Runtime.InteropServices.Marshal.PtrToStringUni(p); }
}

public struct tag_slAaSvcSource { public int lId; public SlNativeString strName; }

public unsafe struct tag_slAaSvcListSources { public int lNrOfSources; public tag_slAaSvcSource* psSources; }

public class slActiveAlarmSvcClass
{
    /// <summary>Copies the device's alarm sources into native memory.</summary>
    public unsafe void sourcelist(ref tag_slAaSvcListSources list, ref SlError status)
    {
        var sources = NcDevice.Alarms.Sources;
        list.lNrOfSources = sources.Count;
        list.psSources = (tag_slAaSvcSource*)Marshal.AllocHGlobal(Math.Max(1, sources.Count) * sizeof(tag_slAaSvcSource));
        for (int i = 0; i < sources.Count; i++)
        {
            list.psSources[i].lId = sources[i].Key;
            list.psSources[i].strName.p = Marshal.StringToHGlobalUni(sources[i].Value);
        }
        status.type = (int)SlResponse.SL_NO_ERROR;
    }

    public unsafe void free_sourcelist(ref tag_slAaSvcListSources list)
    {
        if (list.psSources == null) return;
        for (int i = 0; i < list.lNrOfSources; i++)
            Marshal.FreeHGlobal(list.psSources[i].strName.p);
        Marshal.FreeHGlobal((IntPtr)list.psSources);
        list.psSources = null;
    }

    public unsafe void free_alarm_eventblock_array(tag_slAeEvent* events) { }
}
