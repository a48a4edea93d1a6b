// Stand-in members of the host type HmiScreen that the device proxies of part 009 read and write; kept in the object's property bag.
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
    public partial class HmiScreen
    {
        public string DynamicPreCode
        {
            get { return Get<string>("DynamicPreCode"); }
            set { this["DynamicPreCode"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection ES2RTDynamicVBScripts
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection>("ES2RTDynamicVBScripts"); }
            set { this["ES2RTDynamicVBScripts"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection ES2RTEventsVBScripts
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.Collections.IGetHmiCollection>("ES2RTEventsVBScripts"); }
            set { this["ES2RTEventsVBScripts"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetFirstItem
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("ES2RTGetFirstItem"); }
            set { this["ES2RTGetFirstItem"] = value; }
        }

        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTGetFirstItems
        {
            get { return Get<IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>>("ES2RTGetFirstItems"); }
            set { this["ES2RTGetFirstItems"] = value; }
        }

        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTLayerBlob
        {
            get { return Get<IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>>("ES2RTLayerBlob"); }
            set { this["ES2RTLayerBlob"] = value; }
        }

        public IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle> ES2RTSoftkeys
        {
            get { return Get<IList<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>>("ES2RTSoftkeys"); }
            set { this["ES2RTSoftkeys"] = value; }
        }

        public string EventPreCode
        {
            get { return Get<string>("EventPreCode"); }
            set { this["EventPreCode"] = value; }
        }

        public bool HasOverview
        {
            get { return Get<bool>("HasOverview"); }
            set { this["HasOverview"] = value; }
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

        public Siemens.Welrator.Hmi.Utah.GraphX.ISoftkeyHotkeyService SoftkeyHotkeyService
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.GraphX.ISoftkeyHotkeyService>("SoftkeyHotkeyService"); }
            set { this["SoftkeyHotkeyService"] = value; }
        }
    }
}
