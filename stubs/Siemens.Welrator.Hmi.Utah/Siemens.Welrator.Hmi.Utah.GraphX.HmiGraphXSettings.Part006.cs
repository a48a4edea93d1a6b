// Stand-in members of the host type HmiGraphXSettings that the device proxies of part 006 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.PL.GraphX.Renderer;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Device.TypeConverters;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Modules.ScreenModules;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Runtime;
using System.Windows.Forms.Design;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class HmiGraphXSettings
    {
        public Siemens.Welrator.Hmi.Utah.GraphX.CoreCursorBehaviourInTablesTypes CursorBehaviourInTablesState
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.GraphX.CoreCursorBehaviourInTablesTypes>("CursorBehaviourInTablesState"); }
            set { this["CursorBehaviourInTablesState"] = value; }
        }

        public bool HighResolutionControlMode
        {
            get { return Get<bool>("HighResolutionControlMode"); }
            set { this["HighResolutionControlMode"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MenusToolbars
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("MenusToolbars"); }
            set { this["MenusToolbars"] = value; }
        }

        public long NumberOfColors
        {
            get { return Get<long>("NumberOfColors"); }
            set { this["NumberOfColors"] = value; }
        }

        public int ScreenSelectionBufferSize
        {
            get { return Get<int>("ScreenSelectionBufferSize"); }
            set { this["ScreenSelectionBufferSize"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle StartScreen
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("StartScreen"); }
            set { this["StartScreen"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.GraphX.WindowAttributesArray WindowAttributes
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.GraphX.WindowAttributesArray>("WindowAttributes"); }
            set { this["WindowAttributes"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.GraphX.WindowFunctionsArray WindowFunctions
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.GraphX.WindowFunctionsArray>("WindowFunctions"); }
            set { this["WindowFunctions"] = value; }
        }
    }
}
