// Stand-in (plain) members of AxMSScriptControl that part 012 calls, generated from its build errors.
using System;

namespace AxMSScriptControl
{
    public partial class AxScriptControl
    {
        public dynamic OcxState { get; set; }
        public dynamic Language { get; set; }
        public dynamic Reset(params object[] args) { return null; }
        public dynamic AllowUI { get; set; }
        public dynamic ExecuteStatement(params object[] args) { return null; }
        public dynamic Eval(params object[] args) { return null; }
    }
}
