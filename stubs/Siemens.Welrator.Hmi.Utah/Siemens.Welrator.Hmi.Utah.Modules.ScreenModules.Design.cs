// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Modules.ScreenModules.Design
{
    public partial class ScreenModuleEditorRootDesigner
    {
    }
}
