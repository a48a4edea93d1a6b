// Stand-in members of the host type HmiDeviceBase that the device proxies of part 005 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    public partial class HmiDeviceBase
    {
        public System.Boolean BackTransfer
        {
            get { return Get<System.Boolean>("BackTransfer"); }
            set { this["BackTransfer"] = value; }
        }
    }
}
