// Stand-in members of the host type HmiScreenItem that the device proxies of part 009 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class HmiScreenItem
    {
        public bool HasStaticProxy
        {
            get { return Get<bool>("HasStaticProxy"); }
            set { this["HasStaticProxy"] = value; }
        }

        public string HmiSubType
        {
            get { return Get<string>("HmiSubType"); }
            set { this["HmiSubType"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("RDPContainer"); }
            set { this["RDPContainer"] = value; }
        }

        public bool ShouldSuspendEventsOnDeviceChange
        {
            get { return Get<bool>("ShouldSuspendEventsOnDeviceChange"); }
            set { this["ShouldSuspendEventsOnDeviceChange"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetNextItem
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("ES2RTGetNextItem"); }
            set { this["ES2RTGetNextItem"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetPreviousItem
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("ES2RTGetPreviousItem"); }
            set { this["ES2RTGetPreviousItem"] = value; }
        }

        public System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTHmiScreenItems
        {
            get { return Get<System.Collections.Generic.IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>>("ES2RTHmiScreenItems"); }
            set { this["ES2RTHmiScreenItems"] = value; }
        }

        public bool ES2RTIsDynamicDisabled
        {
            get { return Get<bool>("ES2RTIsDynamicDisabled"); }
            set { this["ES2RTIsDynamicDisabled"] = value; }
        }
    }
}
