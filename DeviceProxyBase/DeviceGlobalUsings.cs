// The host namespaces that the device proxy files use by short name; compiled into each device assembly.
global using Siemens.Welrator.Hmi.Utah.Common.Base;
global using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
global using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
global using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
global using Siemens.Welrator.Hmi.Utah.GraphX;
global using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
global using Siemens.Welrator.Hmi.Device.DeviceProxies;
