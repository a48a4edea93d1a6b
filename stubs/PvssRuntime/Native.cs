// Stand-in: the SCADA runtime's native helper calls (copy/destroy of native slots, time and text access, alert list iteration)
// over small unmanaged blocks; the values live in the in-memory datapoint store (DpStore).
using System;
using System.Runtime.InteropServices;

public unsafe partial struct PVSSTime { public double m_Seconds; }
public unsafe partial struct CharString { public IntPtr m_Chars; }
public unsafe partial struct NativeLangText { public fixed long m_Texts[16]; }
public unsafe partial struct DpVCItem { public int m_Index; }
public unsafe partial struct AlertAttrList { public int m_Count; public int m_Cursor; public int m_Refresh; public PVSSTime m_Time; public DpVCItem* m_Items; }
public unsafe partial struct DpMsgAlert { public int m_Count; public int m_Cursor; }
public unsafe partial struct DpTypeNode { public ElementTypeSlot elementType; public short def5; }
public partial struct ElementTypeSlot { public int ElementType; }
public unsafe partial struct ScopeFilter
{
    public int m_CacheRequired;
    public static ScopeFilter* @new() { return (ScopeFilter*)Marshal.AllocHGlobal(sizeof(ScopeFilter)); }
    public static ScopeFilter* Construct(ScopeFilter* p, bool cacheRequired) { p->m_CacheRequired = cacheRequired ? 1 : 0; return p; }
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
    public static DpVCItem* GetFirstItem(AlertAttrList* l) { l->m_Cursor = 0; return l->m_Count > 0 ? l->m_Items : null; }
    public static DpVCItem* GetNextItem(AlertAttrList* l) { return ++l->m_Cursor < l->m_Count ? l->m_Items + l->m_Cursor : null; }

    // The values of the items of the alert lists that are alive, by item index.
    static readonly System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<string, object>> s_Items = new System.Collections.Generic.Dictionary<int, System.Collections.Generic.KeyValuePair<string, object>>();
    static int s_NextItem;
    /// <summary>An alert attribute list of the given time, with one value item (element name and value) for each pair.</summary>
    public static AlertAttrList* NewAttrList(DateTime utc, System.Collections.Generic.KeyValuePair<string, object>[] items)
    {
        AlertAttrList* l = (AlertAttrList*)Marshal.AllocHGlobal(sizeof(AlertAttrList));
        *l = default(AlertAttrList);
        l->m_Count = items.Length;
        l->m_Time.m_Seconds = (utc - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        l->m_Items = (DpVCItem*)Marshal.AllocHGlobal(Math.Max(1, items.Length) * sizeof(DpVCItem));
        lock (s_Items) for (int i = 0; i < items.Length; i++) { l->m_Items[i].m_Index = ++s_NextItem; s_Items[s_NextItem] = items[i]; }
        return l;
    }
    public static void FreeAttrList(AlertAttrList* l)
    {
        lock (s_Items) for (int i = 0; i < l->m_Count; i++) s_Items.Remove(l->m_Items[i].m_Index);
        Marshal.FreeHGlobal((IntPtr)l->m_Items);
        Marshal.FreeHGlobal((IntPtr)l);
    }
    /// <summary>The element name and the value of a value item.</summary>
    public static string GetItemName(DpVCItem* item) { lock (s_Items) return s_Items[item->m_Index].Key; }
    public static object GetItemValue(DpVCItem* item) { lock (s_Items) return s_Items[item->m_Index].Value; }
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
        *p = default(Authorization);
        p->m_WebImpersonation = webImpersonation ? 1 : 0;
        return p;
    }
    public ushort m_UserId;
    /// <summary>The manager's own user, which the desktop sets when it does not impersonate web users.</summary>
    public static void setUserId(Authorization* p, ushort userId) { if (p != null) p->m_UserId = userId; }
    /// <summary>The user the manager acts for: an impersonated request's user, else its own.</summary>
    public static ushort getUserId(Authorization* p, ushort requestUserId) { return p != null && p->m_WebImpersonation != 0 ? requestUserId : p == null ? (ushort)0 : p->m_UserId; }
    /// <summary>Whether the user may read the element.</summary>
    public static bool isReadable(ushort userId, string name) { return DpStore.MayRead(userId, name); }
    public static void initStation(Authorization* p, string station)
    {
        if (p == null || station == null) return;
        for (int i = 0; i < 63 && i < station.Length; i++) p->m_Station[i] = station[i];
    }
}
/// <summary>Stand-in for a native work that the runtime refused for now: it is run again through its retry.</summary>
public unsafe partial struct ITryAgain
{
    public IntPtr m_Retry;
    /// <summary>A work area whose retry runs the action.</summary>
    public static ITryAgain* create(Action retry)
    {
        ITryAgain* p = (ITryAgain*)Marshal.AllocHGlobal(sizeof(ITryAgain));
        p->m_Retry = GCHandle.ToIntPtr(GCHandle.Alloc(retry));
        return p;
    }
    /// <summary>Runs the work again and releases it.</summary>
    public static void tryAgain(ITryAgain* p)
    {
        GCHandle h = GCHandle.FromIntPtr(p->m_Retry);
        Action retry = (Action)h.Target;
        h.Free();
        Marshal.FreeHGlobal((IntPtr)p);
        retry();
    }
}
public unsafe partial struct ErrClass { public int m_ErrorId; public string Text => "error " + m_ErrorId; }
