// Stand-in: the SCADA runtime's native helper calls (copy/destroy of native slots, time and text access, alert list iteration)
// over small unmanaged blocks; the values live in the in-memory datapoint store (DpStore).
using System;
using System.Runtime.InteropServices;

public unsafe partial struct PVSSTime { public double m_Seconds; }
public unsafe partial struct CharString { public IntPtr m_Chars; }
public unsafe partial struct NativeLangText { public fixed long m_Texts[16]; }
public unsafe partial struct DpVCItem { public int m_Index; }
public unsafe partial struct AlertAttrList { public int m_Count; public int m_Cursor; public int m_Refresh; public PVSSTime m_Time; }
public unsafe partial struct DpMsgAlert { public int m_Count; public int m_Cursor; }
public unsafe partial struct DpTypeNode { public ElementTypeSlot elementType; public short def5; }
public partial struct ElementTypeSlot { public int ElementType; }
public unsafe partial struct ScopeFilter
{
    public int m_CacheRequired;
    public static ScopeFilter* @new() { return (ScopeFilter*)Marshal.AllocHGlobal(sizeof(ScopeFilter)); }
    public static ScopeFilter* fri(ScopeFilter* p, bool cacheRequired) { p->m_CacheRequired = cacheRequired ? 1 : 0; return p; }
    public static void delete_(ScopeFilter* p) { if (p != null) Marshal.FreeHGlobal((IntPtr)p); }
}

public static unsafe partial class NativeHelper
{
    static void copy(void* d, void* s, int n) { Buffer.MemoryCopy(s, d, n, n); }
    public static void CopyCnsDataIdentifier(void* d, void* s) { copy(d, s, 24); }
    public static void CopyCnsNode(void* d, void* s) { copy(d, s, 24); }
    public static void CopyNanoSeconds(void* d, void* s) { copy(d, s, 4); }
    public static void CopySystemNumType(void* d, void* s) { copy(d, s, 4); }
    public static void DestroyCnsDataIdentifier(void* p) { }
    public static void DestroyCnsNode(void* p) { }
    public static void __ExceptionPtrCopy(void* d, void* s) { copy(d, s, 16); }
    public static void __ExceptionPtrDestroy(void* p) { }
    public static double GetSeconds(PVSSTime* t) { return t->m_Seconds; }
    public static void SetSeconds(PVSSTime* t) { t->m_Seconds = 0; }
    public static void SetSeconds(PVSSTime* t, double seconds) { t->m_Seconds = seconds; }
    public static char* GetCharPointer(CharString* s) { return (char*)s->m_Chars; }
    public static CharString* GetLangTextEntry(NativeLangText* lt, byte index) { return (CharString*)&lt->m_Texts[index]; }
    public static int GetItemCount(AlertAttrList* l) { return l->m_Count; }
    public static DpVCItem* GetFirstItem(AlertAttrList* l) { l->m_Cursor = 0; return null; }
    public static DpVCItem* GetNextItem(AlertAttrList* l) { return null; }
    public static int IsRefresh(AlertAttrList* l) { return l->m_Refresh; }
    public static PVSSTime* GetAlertTime(AlertAttrList* l) { return &l->m_Time; }
    public static AlertAttrList* GetFirstAttrList(DpMsgAlert* m) { m->m_Cursor = 0; return null; }
    public static AlertAttrList* GetNextAttrList(DpMsgAlert* m) { return null; }
}

/// <summary>Stand-in for the runtime's authorization component: user and station checks against the store's users.</summary>
public unsafe partial struct Authorization
{
    public int m_WebImpersonation;
    public fixed char m_Station[64];
    public static Authorization* create(bool webImpersonation)
    {
        Authorization* p = (Authorization*)Marshal.AllocHGlobal(sizeof(Authorization));
        p->m_WebImpersonation = webImpersonation ? 1 : 0;
        return p;
    }
    public static void initStation(Authorization* p, string station)
    {
        if (p == null || station == null) return;
        for (int i = 0; i < 63 && i < station.Length; i++) p->m_Station[i] = station[i];
    }
}
public unsafe partial struct ErrClass { public int m_ErrorId; public string Text => "error " + m_ErrorId; }
