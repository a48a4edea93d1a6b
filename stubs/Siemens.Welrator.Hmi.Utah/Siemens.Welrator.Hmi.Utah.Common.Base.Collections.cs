// Stand-in types of the HMI object model and host, namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections: only what the device proxies name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
    public partial class CoreCollectionWrapper
    {
    }

    public partial interface IGetHmiCollection
    {
    }

    public partial interface IHmiObjectHandleEnumerable
    {
    }

    public partial class LinkedHmiObjects
    {
    }

    public partial class SimpleCoreCollectionWrapper
    {
    }
}
