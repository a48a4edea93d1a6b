// Stand-in members of the host type HmiFunctionList that the device proxies of part 005 read and write; kept in the object's property bag.
using Siemens.Automation.Basics.Events;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Scripting;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Runtime.InteropServices;
using System;

namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    public partial class HmiFunctionList
    {
        public string FunctionListStringForRdp
        {
            get { return Get<string>("FunctionListStringForRdp"); }
            set { this["FunctionListStringForRdp"] = value; }
        }

        public IList<HmiObjectHandle> LinkedObjectsForRdp
        {
            get { return Get<IList<HmiObjectHandle>>("LinkedObjectsForRdp"); }
            set { this["LinkedObjectsForRdp"] = value; }
        }
    }
}
