// Sibling-logic stand-in (part 014): the block interface comparer of the block-interface editor ("BlockInterface.InterfaceComparer")
// and the declared members of a data block or user data type it compares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.PLInternal.BlockInterface
{
    /// <summary>One declared member: "[RETAIN] name : type [:= initial value];".</summary>
    public sealed class StandInInterfaceMember
    {
        private static readonly Regex s_Declaration = new Regex(@"^\s*(?<retain>RETAIN\s+)?(?<name>[\w""]+)\s*:\s*(?<type>[^:;]+?)\s*(:=\s*(?<init>[^;]+?)\s*)?;?\s*$");

        public string Name { get; private set; }
        public string DataType { get; private set; }
        public string InitialValue { get; private set; }
        public bool Retain { get; private set; }
        public string Text { get; private set; }

        /// <summary>The member a declaration line declares, or null for another line.</summary>
        public static StandInInterfaceMember Parse(string line)
        {
            Match match = s_Declaration.Match(line);
            if (!match.Success)
                return null;
            return new StandInInterfaceMember
            {
                Name = match.Groups["name"].Value, DataType = match.Groups["type"].Value,
                InitialValue = match.Groups["init"].Success ? match.Groups["init"].Value : null,
                Retain = match.Groups["retain"].Success, Text = line.Trim(),
            };
        }
    }

    /// <summary>The members a data block or user data type declares, in order.</summary>
    public sealed class StandInBlockDeclarations
    {
        public List<StandInInterfaceMember> Members { get; } = new List<StandInInterfaceMember>();
    }

    /// <summary>A difference the comparer found: a member on one side only, or a member changed.</summary>
    public sealed class StandInInterfaceEditScript : IEditScript
    {
        public string Reason { get; set; }
        public object SourceObject { get; set; }
        public object TargetObject { get; set; }
        public IMessageCell Description { get; set; }
    }

    /// <summary>
    /// Compares the declared members of two blocks (data blocks or user data types): members are matched by name; a member on one
    /// side only, and a matched member whose data type, initial value or retain setting differs (each checked when its option is
    /// present), gives an edit script.
    /// </summary>
    public sealed class StandInInterfaceCompare : DlcBase, IInterfaceCompare
    {
        /// <summary>(source core object, target core object, feedback context, comparison options) → edit scripts.</summary>
        public dynamic CompareInterfaces(params object[] args)
        {
            var source = Declarations((ICoreObject)args[0]);
            var target = Declarations((ICoreObject)args[1]);
            var feedback = args[2] as IFeedbackContext;
            var options = args[3] as NameObjectCollection ?? new NameObjectCollection();
            var scripts = new List<IEditScript>();
            foreach (var member in source)
            {
                var counterpart = target.FirstOrDefault(m => string.Equals(m.Name, member.Name, StringComparison.OrdinalIgnoreCase));
                if (counterpart == null)
                {
                    scripts.Add(Script("SourceOnly", member, null, "ID_MEMBER_ONLY_IN_SOURCE", feedback));
                    continue;
                }
                if (options["CheckDataTypes"] != null && !string.Equals(member.DataType, counterpart.DataType, StringComparison.OrdinalIgnoreCase))
                    scripts.Add(Script("Modify", member, counterpart, "ID_DIFFERENT_DATATYPE", feedback));
                if (options["CheckInitialValues"] != null && member.InitialValue != counterpart.InitialValue)
                    scripts.Add(Script("Modify", member, counterpart, "ID_DIFFERENT_INITIALVALUE", feedback));
                if (options["CheckRetainAttributes"] != null && member.Retain != counterpart.Retain)
                    scripts.Add(Script("Modify", member, counterpart, "ID_DIFFERENT_RETAIN", feedback));
            }
            foreach (var member in target.Where(m => !source.Any(s => string.Equals(s.Name, m.Name, StringComparison.OrdinalIgnoreCase))))
                scripts.Add(Script("TargetOnly", null, member, "ID_MEMBER_ONLY_IN_TARGET", feedback));
            return scripts;
        }

        /// <summary>The members the block logic of the object declares in its interface.</summary>
        private static List<StandInInterfaceMember> Declarations(ICoreObject coreObject)
        {
            object block = coreObject?.GetLogicObject<object>();
            var declarations = block?.GetType().GetProperty("BlockInterface")?.GetValue(block) as StandInBlockDeclarations;
            return declarations == null ? new List<StandInInterfaceMember>() : declarations.Members;
        }

        private static IEditScript Script(string reason, StandInInterfaceMember source, StandInInterfaceMember target, string messageId, IFeedbackContext feedback)
        {
            string name = (source ?? target).Name;
            return new StandInInterfaceEditScript
            {
                Reason = reason, SourceObject = source?.Text, TargetObject = target?.Text,
                Description = feedback?.Log("BlockCompareFeedback", messageId, DisplayStrategy.ShortDescription, null, new[] { name }, null),
            };
        }
    }
}
