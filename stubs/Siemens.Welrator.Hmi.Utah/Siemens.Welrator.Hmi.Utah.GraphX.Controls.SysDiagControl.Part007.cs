// Stand-in members of the host type SysDiagControl that the device proxies of part 007 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public partial class SysDiagControl
    {
        public static System.String ToolbarIconStyle { get; set; }

        public static System.Boolean UseScadaRendererStyle { get; set; }
    }
}
