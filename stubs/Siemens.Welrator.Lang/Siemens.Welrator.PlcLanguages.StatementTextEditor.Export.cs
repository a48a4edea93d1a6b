// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.DomainModel;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.StatementTextEditor;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.StatementTextEditor.Export
{
    public enum AwlOperator
    {
    }

    public partial class AwlTables
    {
        public static dynamic GetInstance(params object[] args) => null;
    }
}
