// Stand-in members of the host type HmiCurve that the device proxies of part 007 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Curve;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Scripting;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.Curve
{
    public partial class HmiCurve
    {
        public int SortIndex
        {
            get { return Get<int>("SortIndex"); }
            set { this["SortIndex"] = value; }
        }
    }
}
