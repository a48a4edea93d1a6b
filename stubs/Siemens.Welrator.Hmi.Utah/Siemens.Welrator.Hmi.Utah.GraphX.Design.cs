// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.GraphX.Design: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.GraphX.Design
{
    public partial class ScreenItemViewDesigner
    {
    }

    public partial class ScreenItemViewScreenWindowDesigner
    {
    }

    public partial class ScreenViewRootDesigner
    {
    }

    public partial class TableBasedControlDesigner
    {
    }
}
