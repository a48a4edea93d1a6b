// Stand-in members of the host type OnlineTableControl that the device proxies of part 005 read and write; kept in the object's property bag.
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
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX.Controls
{
    public partial class OnlineTableControl
    {
        public static int MaximumNumberOfTimeColumns { get; set; }

        public static int MaximumNumberOfValueColumns { get; set; }

        public static int MinimumNumberOfTimeColumns { get; set; }

        public static int MinimumNumberOfValueColumns { get; set; }
    }
}
