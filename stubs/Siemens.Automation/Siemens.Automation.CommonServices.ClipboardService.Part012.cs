// Stand-in for the host framework types of Siemens.Automation.CommonServices.ClipboardService used by part 012: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Automation.CommonServices.ClipboardService
{
    public partial interface IClipboardFormattable
    {
        string ObjectResolver { get; }
        void Render(System.Xml.XmlWriter objectDescription);
        string Type { get; }
    }
    public partial interface IClipboardSource
    {
        bool CanCopy { get; }
        bool CanCut { get; }
        System.Windows.Forms.DragDropEffects DoBeginDrag(Siemens.Automation.Basics.Browsing.IFormatterCache formatterCache);
        void ProvideCopyData(Siemens.Automation.Basics.Browsing.IFormatterCache formatterCache, bool byref);
        void ProvideCutData(Siemens.Automation.Basics.Browsing.IFormatterCache formatterCache, bool byref);
    }
    public partial interface IClipboardTypeDescriptor { }
    public partial interface IObjectResolver
    {
        object ResolveObject(Siemens.Automation.Basics.IWorkingContext workingContext, System.Xml.XmlReader objectDescription, IClipboardTypeDescriptor clipboardType);
        object ResolveObject(Siemens.Automation.Basics.IWorkingContext workingContext, IClipboardFormattable sourceObject, IClipboardTypeDescriptor clipboardType);
    }
    public partial interface IClipboardService { }
    public partial interface IClipboardTarget { }
    public partial interface IIndependentFormatter { }
}
