// Stand-in members of the host type HmiObject that the device proxies of part 006 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Tag;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Drawing;
using System.Reflection;
using System;

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    public partial class HmiObject
    {
        public bool CanPaste
        {
            get { return Get<bool>("CanPaste"); }
            set { this["CanPaste"] = value; }
        }

        public string Name
        {
            get { return Get<string>("Name"); }
            set { this["Name"] = value; }
        }
    }
}
