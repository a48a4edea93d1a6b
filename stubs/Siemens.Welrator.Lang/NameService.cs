// Stand-in (part 014 sync): the host's name service; a unique name is the wanted name (or the object's own), numbered until no sibling has it.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DLCs;

namespace Siemens.Automation.ObjectFrame.NameService
{
    public sealed partial class StandInNameService : AbstractDlc, INameService
    {
        /// <summary>Arguments: the object, the name attribute, the wanted name (null: the object's own), whether to keep the name.</summary>
        public dynamic GetUniqueValue(params object[] args)
        {
            var coreObject = (ICoreObject)args[0];
            string name = (string)args[2] ?? coreObject.GetName();
            ICoreObject parent = coreObject.GetParent();
            var taken = new HashSet<string>(parent == null ? Enumerable.Empty<string>()
                : ((IEnumerable<ICoreObject>)parent.GetChildren()).Where(o => o != coreObject).Select(o => o.GetName()), StringComparer.OrdinalIgnoreCase);
            string unique = name;
            for (int number = 1; taken.Contains(unique); number++)
                unique = name + "_" + number;
            return new UniqueValue { Return = new ReturnCode(), Value = unique };
        }

        public sealed class UniqueValue
        {
            public ReturnCode Return { get; set; }
            public object Value { get; set; }
        }
    }
}
