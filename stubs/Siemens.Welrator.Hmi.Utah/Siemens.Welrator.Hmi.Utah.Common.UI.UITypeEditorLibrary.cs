// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary
{
    public partial class FontEditor : UITypeEditor
    {
    }

    public partial class FontNameEditor : UITypeEditor
    {
    }

    public partial class UIBooleanEditor : UITypeEditor
    {
    }

    public partial class UIColorEditor : UITypeEditor
    {
    }

    public partial class UIEnumComboEditor : UITypeEditor
    {
    }
}
