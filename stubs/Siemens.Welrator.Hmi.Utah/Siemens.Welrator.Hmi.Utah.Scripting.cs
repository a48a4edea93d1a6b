// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Scripting: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    public partial class HmiFunctionList : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObject
    {
    }

    public partial interface IFunctionBrowserRestriction
    {
    }

    public partial interface IFunctionListRestriction
    {
    }
}
