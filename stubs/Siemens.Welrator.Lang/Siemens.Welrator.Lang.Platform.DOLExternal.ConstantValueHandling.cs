// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Welrator.Lang.IdentManager.DOLExternal.Ident;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Platform.DOLExternal.ConstantValueHandling
{
    public enum Format
    {
        DT,
        S7_ANY,
        STRING,
        BOOL,
        DEC,
        HEX,
        BIN,
        REAL,
        TIME,
    }

    public partial class S7Any
    {
        public dynamic count { get; set; }
        public dynamic datatyp { get; set; }
        public dynamic pointer_val { get; set; }
        public dynamic syntax_id { get; set; }
    }

    public partial class S7DateLTime
    {
        public dynamic year { get; set; }
        public dynamic month { get; set; }
        public dynamic day { get; set; }
        public dynamic hours { get; set; }
        public dynamic minutes { get; set; }
        public dynamic seconds { get; set; }
        public dynamic nanoseconds { get; set; }
    }

    public partial class S7DateTime
    {
        public dynamic year { get; set; }
        public dynamic month { get; set; }
        public dynamic day { get; set; }
        public dynamic hours { get; set; }
        public dynamic minutes { get; set; }
        public dynamic seconds { get; set; }
        public dynamic msecs { get; set; }
        public dynamic ms_wd { get; set; }
    }
}
