// Stand-in members of the host type HmiFunctionList that the device proxies of part 007 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Curve;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Scripting;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    public partial class HmiFunctionList
    {
        public Siemens.Welrator.Hmi.Utah.Scripting.FunctionListConvertedTypes ConvertedTypeForRdp
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Scripting.FunctionListConvertedTypes>("ConvertedTypeForRdp"); }
            set { this["ConvertedTypeForRdp"] = value; }
        }

        public bool DisableChanges
        {
            get { return Get<bool>("DisableChanges"); }
            set { this["DisableChanges"] = value; }
        }

        public string EventName
        {
            get { return Get<string>("EventName"); }
            set { this["EventName"] = value; }
        }

        public string EventTrigger
        {
            get { return Get<string>("EventTrigger"); }
            set { this["EventTrigger"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Scripting.IFunctionBrowserRestriction FunctionBrowserRestriction
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Scripting.IFunctionBrowserRestriction>("FunctionBrowserRestriction"); }
            set { this["FunctionBrowserRestriction"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Scripting.IFunctionListRestriction FunctionListRestriction
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Scripting.IFunctionListRestriction>("FunctionListRestriction"); }
            set { this["FunctionListRestriction"] = value; }
        }

        public string FunctionListString
        {
            get { return Get<string>("FunctionListString"); }
            set { this["FunctionListString"] = value; }
        }

        public bool IsConvertableToC
        {
            get { return Get<bool>("IsConvertableToC"); }
            set { this["IsConvertableToC"] = value; }
        }

        public bool IsConvertableToVB
        {
            get { return Get<bool>("IsConvertableToVB"); }
            set { this["IsConvertableToVB"] = value; }
        }

        public bool IsDirectConnection
        {
            get { return Get<bool>("IsDirectConnection"); }
            set { this["IsDirectConnection"] = value; }
        }

        public bool IsES2RTWarning
        {
            get { return Get<bool>("IsES2RTWarning"); }
            set { this["IsES2RTWarning"] = value; }
        }

        public System.Collections.IList LinkedObjects
        {
            get { return Get<System.Collections.IList>("LinkedObjects"); }
            set { this["LinkedObjects"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiLanguageString MultilingualEventName
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiLanguageString>("MultilingualEventName"); }
            set { this["MultilingualEventName"] = value; }
        }

        public int NumberOfFunctionListEntries
        {
            get { return Get<int>("NumberOfFunctionListEntries"); }
            set { this["NumberOfFunctionListEntries"] = value; }
        }

        public System.Collections.IList OrderedLinkedObjectsForEs2Rt
        {
            get { return Get<System.Collections.IList>("OrderedLinkedObjectsForEs2Rt"); }
            set { this["OrderedLinkedObjectsForEs2Rt"] = value; }
        }

        public byte[] PCodeForRdp
        {
            get { return Get<byte[]>("PCodeForRdp"); }
            set { this["PCodeForRdp"] = value; }
        }

        public string PropertyName
        {
            get { return Get<string>("PropertyName"); }
            set { this["PropertyName"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.LinkedHmiObjects ReferencedObjects
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.Collections.LinkedHmiObjects>("ReferencedObjects"); }
            set { this["ReferencedObjects"] = value; }
        }

        public string Signatures
        {
            get { return Get<string>("Signatures"); }
            set { this["Signatures"] = value; }
        }

        public string SourceCodeForRdp
        {
            get { return Get<string>("SourceCodeForRdp"); }
            set { this["SourceCodeForRdp"] = value; }
        }

        public event Siemens.Automation.Basics.Events.RecordDelayEventHandler DelayedRebuildEvent;

        public event Siemens.Automation.Basics.Events.RecordDelayEventHandler DelayedRedrawEvent;
    }
}
