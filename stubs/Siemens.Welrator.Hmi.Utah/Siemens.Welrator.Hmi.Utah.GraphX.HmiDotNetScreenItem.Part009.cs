// Stand-in members of the host type HmiDotNetScreenItem that the device proxies of part 009 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System;

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    public partial class HmiDotNetScreenItem
    {
        public string ES2RTTypeModuleName
        {
            get { return Get<string>("ES2RTTypeModuleName"); }
            set { this["ES2RTTypeModuleName"] = value; }
        }

        public string ES2RTChangedPropertyNames
        {
            get { return Get<string>("ES2RTChangedPropertyNames"); }
            set { this["ES2RTChangedPropertyNames"] = value; }
        }

        public System.Type ES2RTContainedType
        {
            get { return Get<System.Type>("ES2RTContainedType"); }
            set { this["ES2RTContainedType"] = value; }
        }

        public string ES2RTTypeAssemblyFullName
        {
            get { return Get<string>("ES2RTTypeAssemblyFullName"); }
            set { this["ES2RTTypeAssemblyFullName"] = value; }
        }

        public string ES2RTTypeFullName
        {
            get { return Get<string>("ES2RTTypeFullName"); }
            set { this["ES2RTTypeFullName"] = value; }
        }
    }
}
