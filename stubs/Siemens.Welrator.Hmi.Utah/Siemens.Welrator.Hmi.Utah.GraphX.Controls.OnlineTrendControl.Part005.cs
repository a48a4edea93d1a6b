// Stand-in members of the host type OnlineTrendControl that the device proxies of part 005 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Theming;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Windows.Forms;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public partial class OnlineTrendControl
    {
        public static int MaximumNumberOfTimeAxes { get; set; }

        public static int MaximumNumberOfValueAxes { get; set; }

        public static int MinimumNumberOfTimeAxes { get; set; }

        public static int MinimumNumberOfValueAxes { get; set; }
    }
}
