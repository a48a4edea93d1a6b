// Stand-in members of the host type HmiScreenItem that the device proxies of part 009 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class HmiScreenItem
    {
        public Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType AllowedActions
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.GraphX.TabObjectType>("AllowedActions"); }
            set { this["AllowedActions"] = value; }
        }
    }
}
