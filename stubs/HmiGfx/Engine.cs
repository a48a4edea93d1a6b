// Stand-in for the native HmiGfx screen-graphics engine (a renderer): a plain in-memory screen model that keeps what the
// calls build, hands out native handles and answers with the engine's uint status codes. It draws nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace HmiGfx
{
    static unsafe partial class NativeHalf
    {
        // Status codes of the engine.
        internal const uint CF_OK = 0, CF_SAME_VALUE = 0xCA, CF_INVALID_ARGUMENTS = 0x80000004, CF_INVALID_POINTER = 0x80000006,
            CF_INVALID_OBJECT_STATE = 0x8000000A, CF_UNKNOWN_IDENTIFIER = 0x8000000F, CF_NOT_EXISTING = 0x8000001C;

        internal sealed class GfxScreen
        {
            public int Id; public string Name;
            public readonly List<uint> Items = new List<uint>();
            public readonly Dictionary<uint, SortedDictionary<int, string>> Properties = new Dictionary<uint, SortedDictionary<int, string>>();
            public readonly SortedDictionary<uint, int> Embedded = new SortedDictionary<uint, int>();
            public readonly SortedSet<int> ShownIn = new SortedSet<int>();
            public int Updates;
        }

        internal sealed class GfxStyle
        {
            public int Id; public string Name;
            public readonly SortedSet<int> SystemParts = new SortedSet<int>();
            public readonly Dictionary<int, SortedDictionary<int, string>> Objects = new Dictionary<int, SortedDictionary<int, string>>();
        }

        internal sealed class GfxModel
        {
            public int Id; public uint Lcid; public int CurrentStyle;
            public readonly List<Guid> Images = new List<Guid>();
            public readonly Dictionary<int, GfxScreen> Screens = new Dictionary<int, GfxScreen>();
            public readonly Dictionary<int, GfxStyle> Styles = new Dictionary<int, GfxStyle>();
            public readonly Dictionary<int, List<uint>> PartCollections = new Dictionary<int, List<uint>>();
            public readonly Dictionary<int, string> CustomTypes = new Dictionary<int, string>();
        }

        static readonly Dictionary<int, GfxModel> s_models = new Dictionary<int, GfxModel>();
        static int s_nextId;

        static T* NewHandle<T>(out int id) where T : unmanaged
        {
            T* handle = (T*)Marshal.AllocHGlobal(sizeof(T));
            id = ++s_nextId;
            *(int*)handle = id;
            return handle;
        }

        static void FreeHandle(void* handle) => Marshal.FreeHGlobal(new IntPtr(handle));

        static GfxModel Model(EsScreenModelHandle_* m) => m != null && s_models.TryGetValue(m->Id, out GfxModel model) ? model : null;

        static GfxScreen Screen(EsScreenModelHandle_* m, EsScreenHandle_* s)
        {
            GfxModel model = Model(m);
            return model != null && s != null && model.Screens.TryGetValue(s->Id, out GfxScreen screen) ? screen : null;
        }

        static GfxStyle Style(EsScreenModelHandle_* m, EsStyleHandle_* s)
        {
            GfxModel model = Model(m);
            return model != null && s != null && model.Styles.TryGetValue(s->Id, out GfxStyle style) ? style : null;
        }

        static uint Move(List<uint> order, uint elementId, uint newPosition)
        {
            int at = order.IndexOf(elementId);
            if (at < 0) return CF_UNKNOWN_IDENTIFIER;
            if (newPosition >= order.Count) return CF_INVALID_ARGUMENTS;
            if (at == newPosition) return CF_SAME_VALUE;
            order.RemoveAt(at);
            order.Insert((int)newPosition, elementId);
            return CF_OK;
        }

        // ---- What the host creates through the engine ----

        internal static EsScreenModelHandle_* EsCreateScreenModel()
        {
            EsScreenModelHandle_* m = NewHandle<EsScreenModelHandle_>(out int id);
            s_models[id] = new GfxModel { Id = id };
            return m;
        }

        internal static uint EsAddImage(EsScreenModelHandle_* m, Guid imageId)
        {
            GfxModel model = Model(m);
            if (model == null) return CF_INVALID_POINTER;
            if (model.Images.Contains(imageId)) return CF_SAME_VALUE;
            model.Images.Add(imageId);
            return CF_OK;
        }

        internal static EsScreenHandle_* EsCreateScreen(EsScreenModelHandle_* m, string name)
        {
            EsScreenHandle_* s = NewHandle<EsScreenHandle_>(out int id);
            Model(m).Screens[id] = new GfxScreen { Id = id, Name = name };
            return s;
        }

        internal static uint EsAddScreenItem(EsScreenModelHandle_* m, EsScreenHandle_* s, uint elementId)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (screen.Items.Contains(elementId)) return CF_SAME_VALUE;
            screen.Items.Add(elementId);
            screen.Properties[elementId] = new SortedDictionary<int, string>();
            return CF_OK;
        }

        internal static uint EsSetPropertyOfScreenObject(EsScreenModelHandle_* m, EsScreenHandle_* s, uint elementId, int propertyId, string value)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (!screen.Properties.TryGetValue(elementId, out var props)) return CF_UNKNOWN_IDENTIFIER;
            if (props.TryGetValue(propertyId, out string old) && old == value) return CF_SAME_VALUE;
            props[propertyId] = value;
            return CF_OK;
        }

        internal static EsStyleHandle_* EsCreateStyle(EsScreenModelHandle_* m, string name)
        {
            EsStyleHandle_* s = NewHandle<EsStyleHandle_>(out int id);
            Model(m).Styles[id] = new GfxStyle { Id = id, Name = name };
            return s;
        }

        internal static uint EsAddStyleSystemPart(EsScreenModelHandle_* m, EsStyleHandle_* s, int typeId)
        {
            GfxStyle style = Style(m, s);
            if (style == null) return CF_INVALID_POINTER;
            return style.SystemParts.Add(typeId) ? CF_OK : CF_SAME_VALUE;
        }

        internal static EsStyleObjectHandle_* EsCreateStyleObject(EsScreenModelHandle_* m, EsStyleHandle_* s, params int[] propertyIds)
        {
            EsStyleObjectHandle_* o = NewHandle<EsStyleObjectHandle_>(out int id);
            var props = new SortedDictionary<int, string>();
            foreach (int p in propertyIds) props[p] = "set";
            Style(m, s).Objects[id] = props;
            return o;
        }

        internal static EsPropertyPartCollectionHandle_* EsCreatePartCollection(EsScreenModelHandle_* m, EsScreenHandle_* s, params uint[] parts)
        {
            EsPropertyPartCollectionHandle_* c = NewHandle<EsPropertyPartCollectionHandle_>(out int id);
            Model(m).PartCollections[id] = new List<uint>(parts);
            return c;
        }

        internal static EsCustomTypeHandle_* EsCreateCustomType(EsScreenModelHandle_* m, string name)
        {
            EsCustomTypeHandle_* c = NewHandle<EsCustomTypeHandle_>(out int id);
            Model(m).CustomTypes[id] = name;
            return c;
        }

        /// <summary>A display the host opens; screens are shown in it through its native client pointer.</summary>
        internal static IScreenModelClient* EsCreateDisplayClient() => NewHandle<IScreenModelClient>(out _);

        /// <summary>The model as the engine keeps it, one line a fact.</summary>
        internal static string EsDescribe(EsScreenModelHandle_* m)
        {
            GfxModel model = Model(m);
            if (model == null) return "no model";
            var sb = new StringBuilder();
            string styleName = model.Styles.TryGetValue(model.CurrentStyle, out GfxStyle cur) ? cur.Name : "-";
            sb.AppendLine("model " + model.Id + " locale " + model.Lcid + " style " + styleName + " images " + model.Images.Count);
            foreach (GfxScreen s in model.Screens.Values)
            {
                sb.AppendLine("screen " + s.Name + " items [" + string.Join(",", s.Items) + "] shown in [" + string.Join(",", s.ShownIn) + "] updates " + s.Updates);
                foreach (var kv in s.Properties.Where(p => p.Value.Count > 0))
                    sb.AppendLine("  item " + kv.Key + " " + string.Join(" ", kv.Value.Select(p => p.Key + "=" + p.Value)));
                foreach (var kv in s.Embedded)
                    sb.AppendLine("  item " + kv.Key + " embeds " + model.Screens[kv.Value].Name);
            }
            foreach (GfxStyle st in model.Styles.Values)
                sb.AppendLine("style " + st.Name + " parts [" + string.Join(",", st.SystemParts) + "] objects " +
                              string.Join(" ", st.Objects.Select(o => o.Key + ":[" + string.Join(",", o.Value.Keys) + "]")));
            foreach (var pc in model.PartCollections)
                sb.AppendLine("parts " + pc.Key + " [" + string.Join(",", pc.Value) + "]");
            if (model.CustomTypes.Count > 0)
                sb.AppendLine("custom types " + string.Join(",", model.CustomTypes.Values));
            return sb.ToString().TrimEnd();
        }

        // ---- What the wrappers call ----

        /// <summary>The status the engine answered the last dispose call with (the wrappers' Dispose drops it).</summary>
        internal static uint LastDisposeStatus;

        internal static uint EsDisposeScreenModel(EsScreenModelHandle_* m)
        {
            if (Model(m) == null) return LastDisposeStatus = CF_INVALID_POINTER;
            s_models.Remove(m->Id);
            FreeHandle(m);
            return LastDisposeStatus = CF_OK;
        }

        internal static uint EsSetCurrentStyle(EsScreenModelHandle_* m, EsStyleHandle_* s)
        {
            GfxModel model = Model(m);
            if (model == null || s == null) return CF_INVALID_POINTER;
            if (!model.Styles.ContainsKey(s->Id)) return CF_UNKNOWN_IDENTIFIER;
            if (model.CurrentStyle == s->Id) return CF_SAME_VALUE;
            model.CurrentStyle = s->Id;
            return CF_OK;
        }

        internal static uint EsRemoveImage(EsScreenModelHandle_* m, tagCFUUID imageId)
        {
            GfxModel model = Model(m);
            if (model == null) return CF_INVALID_POINTER;
            byte[] bytes = new byte[16];
            Marshal.Copy(new IntPtr(&imageId), bytes, 0, 16);
            return model.Images.Remove(new Guid(bytes)) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsSetLocale(EsScreenModelHandle_* m, uint lcid)
        {
            GfxModel model = Model(m);
            if (model == null) return CF_INVALID_POINTER;
            if (model.Lcid == lcid) return CF_SAME_VALUE;
            model.Lcid = lcid;
            return CF_OK;
        }

        internal static uint EsRemoveScreenItem(EsScreenModelHandle_* m, EsScreenHandle_* s, uint elementId)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (!screen.Items.Remove(elementId)) return CF_UNKNOWN_IDENTIFIER;
            screen.Properties.Remove(elementId);
            screen.Embedded.Remove(elementId);
            return CF_OK;
        }

        internal static uint EsSetItemZPosition(EsScreenModelHandle_* m, EsScreenHandle_* s, uint elementId, uint newPosition)
        {
            GfxScreen screen = Screen(m, s);
            return screen == null ? CF_INVALID_POINTER : Move(screen.Items, elementId, newPosition);
        }

        internal static uint EsSetEmbeddedScreen(EsScreenModelHandle_* m, EsScreenHandle_* s, EsScreenHandle_* embedded, uint containerItemElementId)
        {
            GfxScreen screen = Screen(m, s), inner = Screen(m, embedded);
            if (screen == null || inner == null) return CF_INVALID_POINTER;
            if (!screen.Items.Contains(containerItemElementId)) return CF_UNKNOWN_IDENTIFIER;
            if (inner == screen) return CF_INVALID_ARGUMENTS;
            if (screen.Embedded.TryGetValue(containerItemElementId, out int old) && old == inner.Id) return CF_SAME_VALUE;
            screen.Embedded[containerItemElementId] = inner.Id;
            return CF_OK;
        }

        internal static uint EsRemoveEmbeddedScreen(EsScreenModelHandle_* m, EsScreenHandle_* s, uint containerItemElementId)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (!screen.Items.Contains(containerItemElementId)) return CF_UNKNOWN_IDENTIFIER;
            return screen.Embedded.Remove(containerItemElementId) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsUnsetPropertyFromScreenObject(EsScreenModelHandle_* m, EsScreenHandle_* s, uint elementId, int propertyId)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (!screen.Properties.TryGetValue(elementId, out var props)) return CF_UNKNOWN_IDENTIFIER;
            return props.Remove(propertyId) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsShowScreenInDisplay(EsScreenModelHandle_* m, EsScreenHandle_* s, IScreenModelClient* client)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null || client == null) return CF_INVALID_POINTER;
            return screen.ShownIn.Add(client->Id) ? CF_OK : CF_SAME_VALUE;
        }

        internal static uint EsHideScreenFromDisplay(EsScreenModelHandle_* m, EsScreenHandle_* s, IScreenModelClient* client)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null || client == null) return CF_INVALID_POINTER;
            return screen.ShownIn.Remove(client->Id) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsUpdateScreenInDisplay(EsScreenModelHandle_* m, EsScreenHandle_* s)
        {
            GfxScreen screen = Screen(m, s);
            if (screen == null) return CF_INVALID_POINTER;
            if (screen.ShownIn.Count == 0) return CF_INVALID_OBJECT_STATE;
            screen.Updates++;
            return CF_OK;
        }

        internal static uint EsDisposeScreen(EsScreenModelHandle_* m, EsScreenHandle_* s)
        {
            if (Screen(m, s) == null) return LastDisposeStatus = CF_INVALID_POINTER;
            Model(m).Screens.Remove(s->Id);
            FreeHandle(s);
            return LastDisposeStatus = CF_OK;
        }

        internal static uint EsRemoveStyleSystemPart(EsScreenModelHandle_* m, EsStyleHandle_* s, int typeId)
        {
            GfxStyle style = Style(m, s);
            if (style == null) return CF_INVALID_POINTER;
            return style.SystemParts.Remove(typeId) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsDisposeStyle(EsScreenModelHandle_* m, EsStyleHandle_* s)
        {
            GfxModel model = Model(m);
            if (Style(m, s) == null) return LastDisposeStatus = CF_INVALID_POINTER;
            model.Styles.Remove(s->Id);
            if (model.CurrentStyle == s->Id) model.CurrentStyle = 0;
            FreeHandle(s);
            return LastDisposeStatus = CF_OK;
        }

        internal static uint EsRemovePropertyFromStyleObject(EsScreenModelHandle_* m, EsStyleHandle_* s, EsStyleObjectHandle_* o, int propertyId)
        {
            GfxStyle style = Style(m, s);
            if (style == null || o == null || !style.Objects.TryGetValue(o->Id, out var props)) return CF_INVALID_POINTER;
            return props.Remove(propertyId) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsDisposeStyleObject(EsScreenModelHandle_* m, EsStyleHandle_* s, EsStyleObjectHandle_* o)
        {
            GfxStyle style = Style(m, s);
            if (style == null || o == null || !style.Objects.Remove(o->Id)) return LastDisposeStatus = CF_INVALID_POINTER;
            FreeHandle(o);
            return LastDisposeStatus = CF_OK;
        }

        static List<uint> Parts(EsScreenModelHandle_* m, EsScreenHandle_* s, EsPropertyPartCollectionHandle_* c)
        {
            GfxModel model = Model(m);
            return Screen(m, s) != null && c != null && model.PartCollections.TryGetValue(c->Id, out List<uint> parts) ? parts : null;
        }

        internal static uint EsRemoveItemFromPartCollection(EsScreenModelHandle_* m, EsScreenHandle_* s, EsPropertyPartCollectionHandle_* c, uint partElementId)
        {
            List<uint> parts = Parts(m, s, c);
            if (parts == null) return CF_INVALID_POINTER;
            return parts.Remove(partElementId) ? CF_OK : CF_UNKNOWN_IDENTIFIER;
        }

        internal static uint EsSetPositionInPartCollection(EsScreenModelHandle_* m, EsScreenHandle_* s, EsPropertyPartCollectionHandle_* c, uint elementId, uint newPosition)
        {
            List<uint> parts = Parts(m, s, c);
            return parts == null ? CF_INVALID_POINTER : Move(parts, elementId, newPosition);
        }

        internal static uint EsDisposePartCollection(EsScreenModelHandle_* m, EsScreenHandle_* s, EsPropertyPartCollectionHandle_* c)
        {
            if (Parts(m, s, c) == null) return LastDisposeStatus = CF_INVALID_POINTER;
            Model(m).PartCollections.Remove(c->Id);
            FreeHandle(c);
            return LastDisposeStatus = CF_OK;
        }

        internal static uint EsRemoveCustomType(EsScreenModelHandle_* m, EsCustomTypeHandle_* c)
        {
            GfxModel model = Model(m);
            if (model == null || c == null) return CF_INVALID_POINTER;
            return model.CustomTypes.Remove(c->Id) ? CF_OK : CF_NOT_EXISTING;
        }

        internal static uint EsDisposeCustomType(EsScreenModelHandle_* m, EsCustomTypeHandle_* c)
        {
            GfxModel model = Model(m);
            if (model == null || c == null) return LastDisposeStatus = CF_INVALID_POINTER;
            model.CustomTypes.Remove(c->Id);
            FreeHandle(c);
            return LastDisposeStatus = CF_OK;
        }
    }
}
