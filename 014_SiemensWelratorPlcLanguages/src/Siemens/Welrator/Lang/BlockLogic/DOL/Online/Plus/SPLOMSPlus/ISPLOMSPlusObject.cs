/*
 * Contract for an object backed by a managed OMSPlus Object, which AsObject exposes, and
 * identified by its own RID and its class RID. Almost every operation returns an Error status and
 * delivers values through out parameters. GetAttribute and SetAttribute have one overload per
 * value type, each keyed by a numeric attribute id, and some getters take a uint[] of ids instead.
 * Implementations are IDisposable, so the holder must dispose them.
 */
using System;
using Siemens.Automation.OMSPlus.Managed;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.API.TypeSystem;

namespace Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus.SPLOMSPlus
{
  public interface ISPLOMSPlusObject : IDisposable
  {
    /// <summary>
    /// Name is the only property with a setter; all other properties are read-only.
    /// </summary>
    string Name { get; set; }

    Rid RID { get; }

    Rid ClassRID { get; }

    global::Siemens.Automation.OMSPlus.Managed.Object AsObject { get; }

    ObjectStateType ObjectState { get; }

    /// <summary>
    /// The flag's value is delivered through the out parameter, and the returned Error reports
    /// whether the read worked.
    /// </summary>
    Error GetFlag(FlagsObject flagsObject, out bool value);

    Error SetFlag(FlagsObject flagsObject, bool value);

    /// <summary>
    /// Writes the given Value at the position that addressList describes; GetVariableSubrange is
    /// the matching read.
    /// </summary>
    Error SetVariableSubrange(uint[] addressList, Value value);

    Error AddIncompleteLinks(IncompleteLink[] external_links);

    /// <summary>
    /// The computed size comes back through the out parameter and depends on the chosen storage
    /// format and write flags.
    /// </summary>
    Error CalculateLoadMemorySize(out uint size, StorageFormat format, StorageWriteFlags flags);

    BlockClass GetBlockType();

    /// <summary>
    /// Fills a Value supplied by the caller instead of returning one through an out parameter;
    /// GetVariableSubrange works the same way.
    /// </summary>
    Error GetLink(Aid aid, Value value);

    IncompleteLink[] GetIncompleteLinks();

    Error GetAttribute(uint aid, out byte[] val);

    Error GetAttribute(uint aid, out ushort val);

    Error GetAttribute(uint aid, out uint val);

    Error GetAttribute(uint aid, out DateTime val);

    Error GetAttribute(uint aid, out Value val);

    Error GetAttribute(uint[] aid, out Value val);

    Error GetAttribute(uint aid, out bool val);

    Error GetAttribute(uint aid, out byte val);

    Error GetAttribute(uint aid, out int val);

    Error GetAttribute(uint aid, out long val);

    Error GetAttribute(uint aid, out ulong val);

    Error GetAttribute(uint[] aid, out ulong val);

    Error GetAttribute(uint aid, out float val);

    Error GetAttribute(uint aid, out double val);

    Error GetAttribute(uint aid, out string val);

    Error GetAttribute(uint[] aid, out string val);

    Error GetAttribute(uint[] aid, out byte[] val);

    Error GetAttribute(uint aid, out Aid val);

    Error GetAttribute(uint[] aid, out Bitset16 val);

    Error GetAttribute(uint aid, out Bitset16 val);

    Error GetAttribute(uint aid, out Rid val);

    Error GetAttribute(uint aid, out Timespan val);

    Error GetAttribute(uint aid, out Timestamp val);

    Error SetAttribute(uint aid, DateTime val);

    Error SetAttribute(uint aid, uint val);

    Error SetAttribute(uint aid, byte[] val);

    Error SetAttribute(uint aid, int val);

    Error SetAttribute(uint aid, Timespan val);

    Error SetAttribute(uint aid, bool val);

    Error SetAttribute(uint aid, Value val);

    Error SetAttribute(uint aid, ulong val);

    Error SetAttribute(uint aid, Timestamp val);

    Error SetAttribute(uint aid, ushort[] values);

    Error SetAttribute(uint aid, Bitset16 val);

    Error SetAttribute(uint aid, Rid val);

    Error SetAttribute(uint aid, Aid val);

    Error SetAttribute(uint aid, byte val);

    Error SetAttribute(uint aid, long val);

    Error SetAttribute(uint aid, float val);

    Error SetAttribute(uint aid, double val);

    Error SetAttribute(uint aid, ushort val);

    Error SetAttribute(uint aid, string val);

    Error SetFixedArrayAttribute(uint aid, ScalarValueType sVt, byte[] val);

    byte[] GetBlockAttributesHash();

    /// <summary>
    /// Takes the class id as a plain uint, whereas ClassRID is exposed as a Rid.
    /// </summary>
    bool IsClass(uint classRID);

    Error GetVariableSubrange(uint[] addressList, Value value);
  }
}
