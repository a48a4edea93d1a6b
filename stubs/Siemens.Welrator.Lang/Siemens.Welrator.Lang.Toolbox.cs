// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Relations;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.Block.Compiler;
using Siemens.Welrator.Lang.Block.Compiler.Internal;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Platform.Block;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System;
using System.Collections.Generic;

namespace Siemens.Welrator.Lang.Toolbox
{
    public partial class CoreExtensions2
    {
        public static dynamic GetCoreSubtype(params object[] args) => null;
    }

    public partial class DlcLocater
    {
        public T GetCommonService<T>(params object[] args) => default;
        public T LoadDlc<T>(params object[] args) => default;
    }

    public partial class ProjectVersionUtil
    {
        public static dynamic ToProjectVersion(params object[] args) => null;
    }
}
