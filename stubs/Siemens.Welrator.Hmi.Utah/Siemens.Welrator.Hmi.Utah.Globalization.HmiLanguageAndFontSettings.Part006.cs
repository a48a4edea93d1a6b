// Stand-in members of the host type HmiLanguageAndFontSettings that the device proxies of part 006 read and write; kept in the object's property bag.
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX.Controls;
using Siemens.Welrator.Hmi.Utah.GraphX;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public partial class HmiLanguageAndFontSettings
    {
        public System.Collections.IDictionary DefaultFontHashTableforES2RT
        {
            get { return Get<System.Collections.IDictionary>("DefaultFontHashTableforES2RT"); }
            set { this["DefaultFontHashTableforES2RT"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle DefaultFontList
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("DefaultFontList"); }
            set { this["DefaultFontList"] = value; }
        }

        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle MenuFontList
        {
            get { return Get<Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle>("MenuFontList"); }
            set { this["MenuFontList"] = value; }
        }

        public System.String OnlineLanguageOrder
        {
            get { return Get<System.String>("OnlineLanguageOrder"); }
            set { this["OnlineLanguageOrder"] = value; }
        }

        public System.Globalization.CultureInfo SCADAClientRunTimeCulture
        {
            get { return Get<System.Globalization.CultureInfo>("SCADAClientRunTimeCulture"); }
            set { this["SCADAClientRunTimeCulture"] = value; }
        }

        public System.Collections.IDictionary CustomFontHashTableforES2RT
        {
            get { return Get<System.Collections.IDictionary>("CustomFontHashTableforES2RT"); }
            set { this["CustomFontHashTableforES2RT"] = value; }
        }

        public System.Collections.ArrayList CustomFontLists
        {
            get { return Get<System.Collections.ArrayList>("CustomFontLists"); }
            set { this["CustomFontLists"] = value; }
        }
    }
}
