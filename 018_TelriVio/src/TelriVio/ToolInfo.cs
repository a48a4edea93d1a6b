#region using directives
using System;
using System.Xml.Serialization;
using System.Data.SqlTypes;
#endregion

namespace TelriVio
{
    /// <summary>
    /// This class defines a new tool management info object.
    /// </summary>
    /// <version> $Revision: 1. $ </version>
    public class ToolInfo
    {
        // Action of tool management change  
        public ToolAction action;
        // Tool Identifier
        public string toolIdent;
        // Tool Duplo Number
        public int duploNo;
        // T-Number assigned to the tool
        public int tNo;
    };
}
