// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Tag: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Tag
{
    public partial class HmiTag : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }
}
