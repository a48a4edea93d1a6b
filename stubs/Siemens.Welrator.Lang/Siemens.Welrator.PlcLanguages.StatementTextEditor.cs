// Stand-in (part 014): sibling PLC-language assemblies; only the members part 014 calls.
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Diagnostics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang;
using Siemens.Welrator.Lang.BlockHandling.DOLExternal;
using Siemens.Welrator.Lang.FLDiagram.Workspace.IEC;
using Siemens.Welrator.Lang.IdentManager.DOLInternal.Workflow;
using Siemens.Welrator.Lang.MetaModel.ProgUnit;
using Siemens.Welrator.Lang.PLInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface;
using Siemens.Welrator.Lang.PLInternal.BlockInterface.Internal;
using Siemens.Welrator.Lang.Platform.IEC.Target.CodeUnit;
using Siemens.Welrator.Lang.ProDiagSv.BL.Fingerprint;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.PlcLanguages.PLInterface;
using Siemens.Welrator.PlcLanguages.StatementTextEditor.Export;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Siemens.Welrator.PlcLanguages.StatementTextEditor
{
    public partial interface ISTXLine : IEnumerable<ISTXSegment>
    {
        int Count { get; }
        dynamic UID { get; set; }
        ISTXSegment this[int index] { get; }
    }

    public partial interface ISTXSegment
    {
        dynamic LineNeedsRecheck { get; set; }
        dynamic Type { get; set; }
        dynamic GetXml(params object[] args);
        dynamic UID { get; set; }
        dynamic GetRefID(params object[] args);
    }

    public enum SegmentType
    {
        Symbol,
        JumpTarget,
        White,
        Jump,
        Label,
        JumpAddr,
        CONTACT,
        COMPCONTACT,
        COIL,
        INIFW,
        CTD,
        CTU,
        CTUD,
        ADDR,
        JUMP,
        JMC,
        JMCN,
        MOV,
        INCL,
        LINECOMMENT,
        WARNING,
        SCL,
        NEWLINE,
    }
}
