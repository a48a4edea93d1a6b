using System.Collections.Generic;
using Siemens.Welrator.Lang.API.TypeSystem;

using ISplType = Siemens.Welrator.Lang.API.TypeSystem.ISplType;

namespace Siemens.Welrator.Lang.SclPLLParser.Logic.Constructs.SubRoutines
{
    /// <summary>
    /// Dictionary for mapping Data types
    /// </summary>
    internal class RulesDataTypeMapDictionary : Dictionary<TypeClass, object>
    {
    }

    /// <summary>
    /// This dictionary is keyed by type instance rather than by type class, for SCL types that have
    /// no distinct type class of their own.
    /// </summary>
    internal class RulesDataTypeMapDictionaryForSclTypes : Dictionary<ISplType, object>
    {
    }

    /// <summary>
    /// Dictionary for mapping Section Info Types
    /// </summary>
    internal class RulesSectionInfoTypeMapDictionary : Dictionary<Lang.Model.Idents.Section, object>
    {
    }

    /// <summary>
    /// Dictionary for mapping CPU versions
    /// </summary>
    internal class RulesCpuMapDictionary : Dictionary<TargetCpu, object>
    {
    }
}
