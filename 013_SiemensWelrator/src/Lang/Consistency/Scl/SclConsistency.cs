// Own logic of the SCL consistency check: the SCL blocks a check runs on, the consistency manager of the SCL language package
// (it compiles each SCL network with the SCL compiler and reports its errors by network), the repair of SCL blocks and the logger
// facade that turns the manager's problems into messages of the SCL component.
extern alias sclcompiler;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.SclPLL.Consistency;
using SclCompilation = sclcompiler::Siemens.Welrator.PlcLanguages.SclPLL.Parser.SclCompilation;
using SclMessage = sclcompiler::Siemens.Welrator.PlcLanguages.SclPLL.Parser.SclMessage;
using SclSeverity = sclcompiler::Siemens.Welrator.PlcLanguages.SclPLL.MessageSeverity;

namespace Siemens.Welrator.Lang.Consistency.Scl
{
    /// <summary>Compiles the SCL networks of the blocks again; the repair succeeds when no network has errors any more.</summary>
    public partial class BlockRepair
    {
        private readonly List<ICoreObject> m_Blocks;

        public BlockRepair(List<ICoreObject> blocks) { m_Blocks = blocks; }

        public bool Repair()
        {
            var manager = new SclConsistencyManager(Siemens.Welrator.PlcLanguages.IecPLCorrectness.SclConsistencyManagerServices.Instance);
            var logger = new SclTempConsistencyLogger();
            foreach (ICoreObject block in m_Blocks)
            {
                manager.Check((ICodeBlock)IecplUtilities.GetBusinessLogicBlock(block), logger);
            }
            return !logger.HasErrors;
        }
    }

    /// <summary>The blocks an SCL check runs on: the code blocks among the given roots that are programmed in SCL.</summary>
    public partial class SclBlocksCollector : List<ICoreObject>
    {
        public SclBlocksCollector(List<ICoreObject> roots)
            : base(roots.Where(root => (IecplUtilities.GetBusinessLogicBlock(root) as ICodeBlock)?.Language == ProgrammingLanguage.SCL))
        {
        }
    }

    /// <summary>The messages of the SCL component: a problem of a network (message 1: a compiler error, 2: unreadable code) and the
    /// outcome of a repair (message 3).</summary>
    public partial class SclLoggerFacade : ConsistencyLoggerBase
    {
        private const int c_RepairMessage = 3;

        public SclLoggerFacade(IConsistencyMessageProvider messageProvider, ICheckConsistencyLogger logger) : base(messageProvider, logger) { }

        public void LogProblem(int netId, int messageId, object[] messageParameters)
        {
            Log(messageId, MessageContext.NotRepaired, new object[] { netId }.Concat(messageParameters ?? new object[0]).ToArray());
        }

        public void ReportSuccess(object rootInfoObject) { BaseLogger.ReportSuccess(); }
        public void LogRepairSuccess() { Log(c_RepairMessage, MessageContext.Repaired); }
        public void LogRepairError() { Log(c_RepairMessage, MessageContext.NotRepaired); }
    }
}

namespace Siemens.Welrator.PlcLanguages.SclPLL.Consistency
{
    public partial interface ISclConsistencyLogger
    {
        void LogProblem(int netId, int messageId, params object[] messageParameters);
    }

    /// <summary>
    /// Checks the SCL networks of a code block: each one is compiled (read and checked semantically) for the CPU of the block's PLC,
    /// and each error is a problem of its network (numbered from 1): message 1 with the line, the compiler's message id and the code it
    /// names, or message 2 with the reason the code cannot be read.
    /// </summary>
    public partial class SclConsistencyManager
    {
        private const int c_CompileError = 1;
        private const int c_UnreadableCode = 2;

        public SclConsistencyManager(object services) { }

        public void Check(ICodeBlock codeBlockToCheck, ISclConsistencyLogger consistencyLogger)
        {
            string family = IecplUtilities.GetTargetInfo(codeBlockToCheck.CoreObject)?.VersionInfo.ConfigTypeName ?? string.Empty;
            var options = new Dictionary<string, object> { { "CPU", family.EndsWith("1500", StringComparison.Ordinal) ? "1500" : family.EndsWith("1200", StringComparison.Ordinal) ? "1200" : "300_400" } };
            int netId = 0;
            foreach (dynamic network in (IEnumerable)codeBlockToCheck.CompileUnits)
            {
                netId++;
                if (!ProgrammingLanguage.SCL.Equals(network.ProgrammingLanguage))
                {
                    continue;
                }
                try
                {
                    SclCompilation compilation = SclCompilation.Parse((string)network.Xml, options);
                    compilation.CheckSemantics();
                    foreach (SclMessage message in compilation.Errors.Messages.Where(m => m.Severity != SclSeverity.Warning))
                    {
                        consistencyLogger.LogProblem(netId, c_CompileError, message.Line, message.Id, message.Node?.DeepText);
                    }
                }
                catch (FormatException ex)
                {
                    consistencyLogger.LogProblem(netId, c_UnreadableCode, ex.Message);
                }
            }
        }
    }
}
