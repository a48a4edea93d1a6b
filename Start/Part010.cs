/*
 * Turns colon-separated operation strings into calls that build a native screen model through
 * NativeHalf and then edit it through the ChromRenderLib wrapper classes, printing the RESULT of
 * each wrapper call. A Session owns one model handle and keeps dictionaries of wrappers keyed by
 * name. Set-up operations create engine objects and store their wrappers, and later operations
 * look those wrappers up by name, so a name must be set up before it is used. Close disposes
 * nested wrappers before their containers and the model last, reporting the status recorded after
 * each dispose. Register adds three console commands: status-code mapping, image-format mapping
 * and the operation runner.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using HmiGfx;
using Siemens.Welrator.Hmi.PL.ChromRenderLib;

namespace Start
{
    /// <summary>010: the host assembly's side of the render library. It creates the engine objects through the engine
    /// (stand-in), wraps them in 010's classes as the host does, and runs the wrapper calls the operations name.</summary>
    public static unsafe class Part010
    {
        /// <summary>A style the host made itself, not one of the engine's: SetCurrentStyle must refuse it.</summary>
        sealed class ForeignStyle : IStyle
        {
            public RESULT RemoveStyleSystemPart(int typeId) => RESULT.ERR_NOT_SUPPORTED;
            /// <summary>
            /// Gives a zero handle instead of a handle from any screen model.
            /// </summary>
            public IntPtr GetScreenModelHandle() => IntPtr.Zero;
            public void Dispose() { }
        }

        /// <summary>One host session over one screen model: named wrappers, and the operations run on them.</summary>
        public sealed class Session
        {
            /// <summary>
            /// Field initializers run before the constructor body, so this handle already exists
            /// when the constructor wraps it in Model.
            /// </summary>
            readonly EsScreenModelHandle_* m_model = NativeHalf.EsCreateScreenModel();
            readonly ScreenModel Model;
            readonly Dictionary<string, Screen> m_screens = new Dictionary<string, Screen>();
            readonly Dictionary<string, Style> m_styles = new Dictionary<string, Style>();
            readonly Dictionary<string, StyleObject> m_styleObjects = new Dictionary<string, StyleObject>();
            readonly Dictionary<string, PartCollection> m_parts = new Dictionary<string, PartCollection>();
            readonly Dictionary<string, CustomType> m_customTypes = new Dictionary<string, CustomType>();
            /// <summary>
            /// Display clients are cached by name and created on first use by Display.
            /// </summary>
            readonly Dictionary<string, IntPtr> m_displays = new Dictionary<string, IntPtr>();

            public Session() { Model = new ScreenModel(m_model); }

            /// <summary>
            /// Empty entries are dropped, so "" yields no ids and "3,,5" yields {3, 5}. A
            /// non-numeric entry throws FormatException.
            /// </summary>
            static uint[] Ids(string list) => Array.ConvertAll(list.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), uint.Parse);

            /// <summary>
            /// An unknown name throws KeyNotFoundException. The wrapper's IntPtr is cast back to
            /// the typed engine pointer.
            /// </summary>
            EsScreenHandle_* ScreenHandle(string name) => (EsScreenHandle_*)m_screens[name].GetScreenHandle().ToPointer();

            EsStyleHandle_* StyleHandle(string name) => (EsStyleHandle_*)m_styles[name].GetStyleHandle().ToPointer();

            IntPtr Display(string name)
            {
                // The first use of a name creates a client and later uses return the same one, so
                // "show" and "hide" with the same display name reach the same client.
                if (!m_displays.TryGetValue(name, out IntPtr client))
                    m_displays[name] = client = new IntPtr(NativeHalf.EsCreateDisplayClient());
                return client;
            }

            /// <summary>Runs one operation; the result of a wrapper call, or null for what the host only sets up.</summary>
            public RESULT? Run(string op)
            {
                // Arguments cannot contain ':'. For example, "z:main:4:2" gives
                // {"z","main","4","2"} and calls SetZPosition(4, 2) on screen "main". A missing
                // argument throws IndexOutOfRangeException.
                string[] a = op.Split(':');
                switch (a[0])
                {
                    // set-up, through the engine
                    case "image": NativeHalf.EsAddImage(m_model, Guid.Parse(a[1])); return null;
                    // The style's engine name is also its dictionary key, so later operations
                    // refer to it by that name.
                    case "style": m_styles[a[1]] = new Style(m_model, NativeHalf.EsCreateStyle(m_model, a[1])); return null;
                    case "system-part": NativeHalf.EsAddStyleSystemPart(m_model, StyleHandle(a[1]), int.Parse(a[2])); return null;
                    case "style-object":
                    {
                        var st = StyleHandle(a[1]);
                        // Unlike Ids, this split keeps empty entries, so an empty list or a
                        // doubled comma throws FormatException.
                        m_styleObjects[a[2]] = new StyleObject(m_model, st, NativeHalf.EsCreateStyleObject(m_model, st, Array.ConvertAll(a[3].Split(','), int.Parse)));
                        return null;
                    }
                    case "screen":
                    {
                        var sh = NativeHalf.EsCreateScreen(m_model, a[1]);
                        m_screens[a[1]] = new Screen(m_model, sh);
                        // The item list is optional: "screen:main" adds no items, while
                        // "screen:main:1,2" adds items 1 and 2.
                        foreach (uint id in Ids(a.Length > 2 ? a[2] : "")) NativeHalf.EsAddScreenItem(m_model, sh, id);
                        return null;
                    }
                    // The arguments are screen name, item id, property id and the property value
                    // as text.
                    case "prop": NativeHalf.EsSetPropertyOfScreenObject(m_model, ScreenHandle(a[1]), uint.Parse(a[2]), int.Parse(a[3]), a[4]); return null;
                    case "parts":
                    {
                        var sh = ScreenHandle(a[1]);
                        m_parts[a[2]] = new PartCollection(m_model, sh, NativeHalf.EsCreatePartCollection(m_model, sh, Ids(a[3])));
                        return null;
                    }
                    case "custom-type": m_customTypes[a[1]] = new CustomType(m_model, NativeHalf.EsCreateCustomType(m_model, a[1])); return null;
                    // the jobs, through 010's wrappers
                    case "current-style": return Model.SetCurrentStyle(a[1] == "foreign" ? new ForeignStyle() : (IStyle)m_styles[a[1]]);
                    case "remove-image": return Model.RemoveImage(Guid.Parse(a[1]));
                    // The setter returns nothing, so this case reports SUCCESS itself. An unknown
                    // culture name throws CultureNotFoundException.
                    case "culture": Model.CurrentCulture = new CultureInfo(a[1]); return RESULT.SUCCESS;
                    case "remove-item": return m_screens[a[1]].RemoveScreenItem(uint.Parse(a[2]));
                    case "z": return m_screens[a[1]].SetZPosition(uint.Parse(a[2]), uint.Parse(a[3]));
                    // The literal "null" passes no screen. Any other name must already be a
                    // created screen.
                    case "embed": return m_screens[a[1]].SetEmbeddedScreen(uint.Parse(a[2]), a[3] == "null" ? null : m_screens[a[3]]);
                    case "unset": return m_screens[a[1]].UnsetProperty(uint.Parse(a[2]), int.Parse(a[3]));
                    case "update": return m_screens[a[1]].Update();
                    case "show": return m_screens[a[1]].ShowInDisplay(Display(a[2]));
                    case "hide": return m_screens[a[1]].HideFromDisplay(Display(a[2]));
                    case "remove-system-part": return m_styles[a[1]].RemoveStyleSystemPart(int.Parse(a[2]));
                    case "remove-style-property": return m_styleObjects[a[1]].RemoveProperty(int.Parse(a[2]));
                    case "remove-part": return m_parts[a[1]].RemovePartById(uint.Parse(a[2]));
                    case "part-position": return m_parts[a[1]].SetPosition(uint.Parse(a[2]), uint.Parse(a[3]));
                    case "remove-custom-type": return m_customTypes[a[1]].RemoveFromModel();
                    // The exception ends the gfx command before Describe and Close run.
                    default: throw new ArgumentException("unknown operation: " + a[0]);
                }
            }

            public string Describe() => NativeHalf.EsDescribe(m_model);

            /// <summary>Disposes what lives inside another first (part collections in their screens, style objects in their
            /// styles), then the screens, styles, custom types and the model; the RESULT of each dispose.</summary>
            public List<string> Close()
            {
                var lines = new List<string>();
                // LastDisposeStatus is read immediately after each Dispose, so each line reports
                // that call's status.
                void Dispose(string what, IDisposable d)
                {
                    d.Dispose();
                    lines.Add("dispose " + what + " -> " + NativeHalf.MapCfResultToResult(NativeHalf.LastDisposeStatus));
                }
                // Part collections and style objects are disposed before the screens and styles
                // that hold them, and the model is disposed last.
                foreach (var p in m_parts) Dispose("parts " + p.Key, p.Value);
                foreach (var o in m_styleObjects) Dispose("style-object " + o.Key, o.Value);
                foreach (var s in m_screens) Dispose("screen " + s.Key, s.Value);
                foreach (var s in m_styles) Dispose("style " + s.Key, s.Value);
                foreach (var c in m_customTypes) Dispose("custom-type " + c.Key, c.Value);
                Dispose("model", Model);
                return lines;
            }
        }

        static void Register()
        {
            Program.Add("gfx-status", "<code>...", "010: map engine status codes (hex 0x.. or decimal) to RESULT", a =>
            {
                foreach (string s in a)
                {
                    // The "0x" prefix is matched in any case. "0x1A" parses the rest as hex to 26,
                    // and "26" parses as decimal to 26.
                    uint code = s.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? Convert.ToUInt32(s.Substring(2), 16) : uint.Parse(s);
                    Console.WriteLine(s + " -> " + HmiGfx.NativeHalf.MapCfResultToResult(code));
                }
                return 0;
            });
            Program.Add("gfx-format", "<ImageFormat>...", "010: map image formats to HmiBinaryResourceFormat", a =>
            {
                foreach (string s in a)
                    Console.WriteLine(s + " -> " + ScreenModel.GetHmiResourceFormat((ImageFormat)Enum.Parse(typeof(ImageFormat), s)));
                return 0;
            });
            Program.Add("gfx", "<operation>...", "010: build a screen model and edit it through the wrappers (see README)", a =>
            {
                var session = new Session();
                foreach (string op in a)
                {
                    // Set-up operations return null and print nothing. Only wrapper calls and
                    // "culture" print a result.
                    RESULT? r = session.Run(op);
                    if (r.HasValue) Console.WriteLine(op + " -> " + r.Value);
                }
                // The description is taken before Close, so it shows the model after every
                // operation has run.
                Console.WriteLine(session.Describe());
                foreach (string line in session.Close()) Console.WriteLine(line);
                return 0;
            });
        }
    }
}
