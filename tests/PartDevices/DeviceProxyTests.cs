/*
 * Exercises PartDevices, which joins the device proxy assemblies: each test names a device and a
 * type key, asks PartDevices to route, build a proxy, read capabilities, list system functions,
 * raise function-list events or render a folder filter, and checks the returned strings or values.
 * Proxies are reached through dynamic or reflection, because no proxy type is referenced at
 * compile time. Some results outlive a single call, such as TypeResolver registrations and the
 * system function array that a later call returns as the same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.IO;
using Siemens.Welrator.Hmi.PL.GraphX.Renderer;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Start;
using Xunit;

namespace Tests.Devices
{
    /// <summary>The device proxy assemblies as the host joins them: routing by type key, the device's view of a host object,
    /// proxy creation and type registration, static capabilities, allowed system functions and the folder filter.</summary>
    public class DeviceProxyTests
    {
        [Fact]
        public void TypeKeysRouteThroughTheDeviceMapToTheServingAssembly()
        {
            // The route reads device, type key, the device the map points to, that device's
            // assembly and the serving proxy class, joined by arrows.
            Assert.Equal("HMIClient_PE1501: GraphX_HmiScreen -> HMIClient_PE1501 -> Siemens.Welrator.Hmi.Device.HMIClient_PE1501 -> DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreen",
                PartDevices.Route("HMIClient_PE1501", "GraphX_HmiScreen"));
            // 005's map sends its tags to the PE1701 version, which part 006 builds.
            Assert.Contains("-> HMIClient_PE1701 -> Siemens.Welrator.Hmi.Device.HMIClient_PE1701 -> DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag", PartDevices.Route("HMIClient_PE1501", "Tag_HmiTag"));
            // The map row exists but names an assembly outside the build, so Route throws instead
            // of returning a partial route.
            Assert.Contains("whose assembly Siemens.Welrator.Hmi.Device.HMISCADART_PE1501 is not in the build",
                Assert.Throws<InvalidOperationException>(() => PartDevices.Route("HMIClient_PE1501", "GraphX_Bar")).Message);
            // An unknown type key fails at the map lookup itself, before any assembly is
            // consulted.
            Assert.Contains("has no row", Assert.Throws<InvalidOperationException>(() => PartDevices.Route("StandardTP700P_PE1711", "NoSuchType")).Message);
            // Here the row and assembly are found, but no class for the key is, which gives a
            // third, distinct message.
            Assert.Contains("holds no class", Assert.Throws<InvalidOperationException>(() => PartDevices.Route("HMIClient_PE1305", "GraphX_HmiScreen")).Message);
        }

        [Fact]
        public void TheProxyFiltersTheHostObjectsValuesForTheDevice()
        {
            HmiObject host;
            dynamic proxy = PartDevices.CreateProxy("StandardTP700P_PE1501", "GraphX_Controls_SysDiagControl", out host);
            // Nothing stored: the getters give the declared [DefaultValue]s, exactly typed.
            Assert.Equal(0, (int)proxy.BorderWidth);
            Assert.Equal(FillStyle.Solid, (FillStyle)proxy.ButtonBackFillStyle);
            // The setter writes the raw value to the host object, as the next assertion shows.
            proxy.BorderWidth = 12;
            Assert.Equal(12, host["BorderWidth"]);
            // The host keeps 12, but the getter reports 10, so reading filters the stored value
            // rather than echoing it.
            Assert.Equal(10, (int)proxy.BorderWidth);
            // The same rule is exposed as a per-property validator: 12 is rejected and 10
            // accepted.
            Assert.False((bool)proxy.BorderWidth_IsValid(12));
            Assert.True((bool)proxy.BorderWidth_IsValid(10));
            proxy.ButtonBackFillStyle = FillStyle.LinearGradientUp;
            Assert.Equal(FillStyle.LinearGradientUp, (FillStyle)proxy.ButtonBackFillStyle);
            proxy.ButtonBackFillStyle = FillStyle.RadialGradient;
            // RadialGradient is not admitted for this device, so the getter falls back to Solid,
            // the value read when nothing was stored.
            Assert.Equal(FillStyle.Solid, (FillStyle)proxy.ButtonBackFillStyle);
            // The host may hold an enum as its number: the getter still unboxes the exact type.
            host["ButtonBackFillStyle"] = (int)FillStyle.LinearGradientRight;
            Assert.Equal(FillStyle.LinearGradientRight, (FillStyle)proxy.ButtonBackFillStyle);
            proxy.BorderColor = Color.Red;
            Assert.Equal(Color.Red, (Color)proxy.BorderColor);
            // View's first line is skipped; each following line has the form "name = effective
            // (stored raw, valid flag)", built from "name=value" inputs.
            Assert.Equal(new[] { "BorderWidth = 10 (stored 12, valid False)" }, PartDevices.View("StandardTP700P_PE1501", "GraphX_Controls_SysDiagControl", new[] { "BorderWidth=12" }).Skip(1).ToArray());
            // A value the device fixes is the one its range admits.
            dynamic trend = PartDevices.CreateProxy("KTP900BasicPlusPN_PE1305", "GraphX_TrendView", out host);
            // Feeding the proxy's own value back into its validator checks that a device-fixed
            // value passes its range.
            Assert.True((bool)trend.ColumnsMoveable_IsValid(trend.ColumnsMoveable));
        }

        [Fact]
        public void AnInvalidStoredModeGivesTheDeclaredDefault()
        {
            // Server is stored but invalid here, so the effective value is the declared default
            // DeviceSetting.
            Assert.Equal("TimeBase = DeviceSetting (stored Server, valid False)", PartDevices.View("HMIClient_PE1501", "GraphX_Controls_AlarmControl", new[] { "TimeBase=Server" })[1]);
            Assert.Equal("ControlDesignMode = Default (stored Full, valid False)", PartDevices.View("HMIClient_PE1501", "GraphX_Controls_OnlineTableControl", new[] { "ControlDesignMode=Full" })[1]);
        }

        [Fact]
        public void CreateProxyAndGetTargetTypeRegisterOnceThenResolve()
        {
            HmiObject host;
            // 001's proxy hands its host object on as a property table.
            object proxy = PartDevices.CreateProxy("HMIClient_PE1305", "GraphX_HmiDotNetScreenItem", out host);
            // Calling CreateProxy on a proxy with the same host gives a fresh instance of the
            // identical proxy type.
            object second = proxy.GetType().GetMethod("CreateProxy").Invoke(proxy, new object[] { host });
            Assert.NotSame(proxy, second);
            Assert.Same(proxy.GetType(), second.GetType());
            // An unregistered name resolves to null rather than throwing.
            Assert.Null(TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem.Unregistered"));
            // GetTargetType is static, so it is invoked with a null target.
            Assert.Equal(typeof(HmiDotNetScreenItem), proxy.GetType().GetMethod("GetTargetType").Invoke(null, null));
            // By this point in the test, the target type's full name is registered with
            // TypeResolver.
            Assert.True(TypeResolver.IsRegistered("Siemens.Welrator.Hmi.Utah.GraphX.HmiDotNetScreenItem"));
            // The host keeps the proxy as its object's proxy, which 009's screen item proxy hands on.
            object item = PartDevices.CreateProxy("StandardTP700P_PE1711", "GraphX_HmiScreenItem", out host);
            // The screen item proxy's Proxy property returns the proxy itself.
            Assert.Same(item, item.GetType().GetProperty("Proxy").GetValue(item, null));
        }

        [Fact]
        public void TheHostReadsStaticCapabilities()
        {
            // ToDictionary throws on a repeated key, so this also requires Capabilities to yield
            // each key once.
            Dictionary<string, object> screen = PartDevices.Capabilities("StandardTP700P_PE1501", "GraphX_HmiScreen").ToDictionary(c => c.Key, c => c.Value);
            Assert.Equal(WindowFrameType.SoftkeyBar, screen["WindowFrameType"]);
            Assert.Equal(Color.White, ((IDictionary<WindowFrameColor, Color>)screen["WindowFrameColorSet"])[WindowFrameColor.ButtonFaceColorPressed]);
            Dictionary<string, object> tag = PartDevices.Capabilities("HMIClient_PE1701", "Tag_HmiTag").ToDictionary(c => c.Key, c => c.Value);
            // The capability is a boxed bool, compared against true as an object.
            Assert.Equal(true, tag["ArrayOfStringAllowed"]);
            Assert.True(((Hashtable)tag["ES2RT_Event"]).ContainsKey("Address"));
        }

        [Fact]
        public void AllowedSystemFunctionsAreTheBuiltInListThenTheLoadedAddIns()
        {
            // The add-in dll of tests/PartDevices/AddIn, loaded as the host loads add-ins.
            string addIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Siemens.Welrator.Hmi.Device.HMIClient_PE1501.ExampleAddIn.dll");
            // The second argument is the add-in dll's path, whose functions are appended after the
            // device's built-in list.
            Guid[] pe1501 = PartDevices.AllowedSystemFunctions("HMIClient_PE1501", addIn);
            // 254 is 252 built-in entries plus the add-in's 2, which take indices 252 and 253 in
            // the add-in's own order.
            Assert.Equal(254, pe1501.Length);
            Assert.Equal(new Guid("D0BD4282-714A-4BBB-9E40-61A921C60AF9"), pe1501[252]);
            Assert.Equal(new Guid("58924E4F-9143-4C2E-A5CF-E5C0A0AEE8C9"), pe1501[253]);
            // Without a path, the call returns the very array built above, so the add-in's entries
            // remain for later calls on this device.
            Assert.Same(pe1501, PartDevices.AllowedSystemFunctions("HMIClient_PE1501"));
            // The add-in belongs to another device: the panel's list stays its built-in one.
            Assert.Equal(96, PartDevices.AllowedSystemFunctions("KTP900BasicPlusPN_PE1305").Length);
        }

        [Fact]
        public void TheFunctionListsDelayedEventsReachHandlersSubscribedThroughTheProxy()
        {
            // Each input is a "name=value" pair set on the host object before the events are
            // raised.
            List<string> pe1501 = PartDevices.FunctionListEvents("HMIClient_PE1501", new[] { "FunctionListString=Beep;Stop", "EventName=Click" });
            // Only the first word of each line is compared, fixing the order: rebuild first, then
            // redraw.
            Assert.Equal(new[] { "DelayedRebuildEvent", "DelayedRedrawEvent" }, pe1501.Select(l => l.Split(' ')[0]));
            Assert.All(pe1501, l => Assert.EndsWith("host object True, FunctionListString \"Beep;Stop\"", l));
            // This device raises only the redraw event, and with no FunctionListString set, null
            // is printed.
            Assert.Equal(new[] { "DelayedRedrawEvent handled: sender is the proxy's host object True, FunctionListString null" },
                PartDevices.FunctionListEvents("KTP900BasicPlusPN_PE1305", new[] { "PropertyName=Text" }));
        }

        [Fact]
        public void TheFolderFilterOfPe1501IsServedByPe1701()
        {
            List<string> filter = PartDevices.FolderFilter("HMIClient_PE1501");
            Assert.Contains("CoreTypes: Siemens.Welrator.Hmi.Utah.Tag.HmiTag (every instance)", filter);
            // Only the ordinal prefix is checked, since the condition after it is not fixed here.
            Assert.Contains(filter, l => l.StartsWith("CoreTypes: Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen where (NOT(", StringComparison.Ordinal));
            // The escaped quotes must appear literally in the rendered line.
            Assert.Contains("VirtualFolderTypeIdentifier = \"Siemens.Welrator.Hmi.Utah.SettingsEditor.HmiSettingsEditor\"", filter);
        }
    }
}
