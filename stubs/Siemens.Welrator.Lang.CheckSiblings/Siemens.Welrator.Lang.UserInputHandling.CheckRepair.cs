// Stand-in for the sibling user-input check and repair (Siemens.Welrator.Lang.UserInputHandling.CheckRepair): per object type the checks of the text a user typed (the object's name) for characters that XML cannot hold; each logs what it finds and, when repairing, removes the character.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.Lang.UserInputHandling.CheckRepair
{
    /// <summary>What a check did to an object; the results of several checks are combined.</summary>
    [Flags]
    public enum CheckResult
    {
        Success = 0,
        Repaired = 1,
    }

    /// <summary>Whether the checks only report or also repair.</summary>
    public enum Mode
    {
        Check,
        CheckRepair,
    }

    /// <summary>Where the checks report an invalid character of a text (by its index).</summary>
    public partial interface IInvalidCharsLogger
    {
        void LogError(string s, int ixChar, string checkContext, string locationInfo);
        void LogRepair(string s, int ixChar, string checkContext, string locationInfo, string blockName);
    }

    /// <summary>A check of the user input of one object.</summary>
    public partial interface IObjectCheck
    {
        CheckResult CheckObject(ICoreObject coreObject);
    }

    /// <summary>Values grouped by key; a key without values has an empty group.</summary>
    public partial interface ILookup<TKey, TElement>
    {
        bool ContainsKey(TKey key);
        IEnumerable<TElement> this[TKey key] { get; }
    }

    /// <summary>The container of the user-input checks: the checks by the object type they apply to.</summary>
    public partial class DIContainer
    {
        public DIContainer(IServices services)
        {
            IObjectCheck nameCheck = new InvalidCharsInNameCheck(services);
            ObjectChecks = new Lookup<TypeId, IObjectCheck>(new[] { Model.Blocks.CodeBlockData.TypeId, Model.Blocks.DataBlockData.TypeId, Model.Blocks.UserTypeData.TypeId, Siemens.Automation.DomainModel.EAMTZTagTableData.TypeId }
                .ToLookup(type => type, type => nameCheck));
        }

        public ILookup<TypeId, IObjectCheck> ObjectChecks { get; private set; }

        /// <summary>What the container reads from the one that creates it: the mode of the current run and the logger.</summary>
        public partial interface IServices
        {
            Mode Mode { get; }
            IInvalidCharsLogger Logger { get; }
        }

        public sealed class Lookup<TKey, TElement> : ILookup<TKey, TElement>
        {
            private readonly System.Linq.ILookup<TKey, TElement> m_Lookup;
            public Lookup(System.Linq.ILookup<TKey, TElement> lookup) { m_Lookup = lookup; }
            public bool ContainsKey(TKey key) { return m_Lookup.Contains(key); }
            public IEnumerable<TElement> this[TKey key] { get { return m_Lookup[key]; } }
        }

        /// <summary>Finds the characters of an object's name that XML cannot hold (control characters, lone surrogates,
        /// non-characters); repairing removes them.</summary>
        public sealed class InvalidCharsInNameCheck : IObjectCheck
        {
            private readonly IServices m_Services;
            public InvalidCharsInNameCheck(IServices services) { m_Services = services; }

            public CheckResult CheckObject(ICoreObject coreObject)
            {
                string name = coreObject.GetName() ?? string.Empty, location = name;
                var result = CheckResult.Success;
                for (int ix = 0; ix < name.Length; ix++)
                {
                    bool pair = ix + 1 < name.Length && System.Xml.XmlConvert.IsXmlSurrogatePair(name[ix + 1], name[ix]);
                    if (pair) { ix++; continue; }
                    if (System.Xml.XmlConvert.IsXmlChar(name[ix])) continue;
                    if (m_Services.Mode != Mode.CheckRepair)
                    {
                        m_Services.Logger.LogError(name, ix, "Name", location);
                        continue;
                    }
                    m_Services.Logger.LogRepair(name, ix, "Name", location, location);
                    name = name.Remove(ix--, 1);
                    coreObject.SetName(name);
                    result |= CheckResult.Repaired;
                }
                return result;
            }
        }
    }
}
