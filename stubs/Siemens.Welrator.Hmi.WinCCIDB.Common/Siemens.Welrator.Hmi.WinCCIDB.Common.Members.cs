// Stand-in (plain) members of Siemens.Welrator.Hmi.WinCCIDB.Common that part 012 calls.
using System;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class OPCXML_DataAccess
    {
        public dynamic Url { get; set; }
    }
    public partial class ReplyBase
    {
        public dynamic ServerState { get; set; }
    }
}
