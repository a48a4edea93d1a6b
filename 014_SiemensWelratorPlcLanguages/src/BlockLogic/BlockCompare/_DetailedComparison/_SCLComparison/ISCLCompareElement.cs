// Part 014: stand-ins for types of the block-logic assembly that this part uses and does not hold.
using Siemens.Automation.Basics;
using Siemens.Welrator.PlcLanguages.SCL;
using System;
using System.Collections.Generic;
using System.Text;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare._DetailedComparison._SCLComparison
{
    public partial interface ISCLCompareElement
    {
        dynamic Text { get; set; }
        dynamic ID { get; set; }
    }
}
