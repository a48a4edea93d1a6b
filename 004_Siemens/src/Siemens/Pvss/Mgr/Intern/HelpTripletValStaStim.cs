/*
 * For a single datapoint element, builds the triplet of identifiers for its value, its _status64
 * config and its _stime config, together with its _distrib driver identifier. CacheDpCov holds one
 * read value plus Multiplicity entries, which tell whether the value read for an array position
 * changed since the previous read.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System.Collections.Generic;
  using Siemens.Gms.Mgr;
  using Siemens.Gms.IDp;
  using Siemens.Pvss;
  using Siemens.Pvss.Types;

  /// <summary>
  /// Datapoints should be passed between Ctrl-processes as triplet (= DpIdentifier + _status64 + _stime).
  /// This is important for situations where the replication-delay is considerable. For example:
  /// Backup-server is slow and single manual actions might be performed at bigger intervals in time.
  /// </summary>
  internal class TripletValStaStim
  {
    internal Siemens.Pvss.Types.DpIdentifier [] m_DpIdTriplet;
    internal Siemens.Pvss.Types.DpIdentifier m_DpIdDistrib;
    internal int m_Count;

    private TripletValStaStim (Siemens.Pvss.Types.DpIdentifier[] arrTriplet, Siemens.Pvss.Types.DpIdentifier dpIdDistrib)
    {
      m_DpIdTriplet = arrTriplet;
      m_DpIdDistrib = dpIdDistrib;
      m_Count = 1;
    }

    /// <summary>
    /// For single datapoints only!
    /// </summary>
    internal static TripletValStaStim Factory (Siemens.Pvss.Types.DpIdentifier dpIdValue)
    {
      // Config names are formed by appending suffixes to the element name, so an element named N
      // is looked up as "N:_online.._status64", "N:_online.._stime" and "N:_distrib.._driver".
      string stringDpId = dpIdValue.NameElementIdAndAbove;
      Siemens.Pvss.Types.DpIdentifier dpIdStatus = Engine.resolveName(stringDpId + ":_online.._status64");
      // When the status config does not resolve, no triplet is built and the caller gets null; the
      // _stime and _distrib lookups are not checked for empty.
      if (! dpIdStatus.IsEmpty) {
        Siemens.Pvss.Types.DpIdentifier dpIdStime = Engine.resolveName(stringDpId + ":_online.._stime");
        Siemens.Pvss.Types.DpIdentifier[] arrTriplet = new Siemens.Pvss.Types.DpIdentifier[]
        {
          dpIdValue, dpIdStatus, dpIdStime
        };
        Siemens.Pvss.Types.DpIdentifier dpIdDistrib = Engine.resolveName(stringDpId + ":_distrib.._driver");
        return new TripletValStaStim(arrTriplet, dpIdDistrib);
      }
      return null;
    }
  }

  internal class CacheDpCov
  {
    internal Siemens.Pvss.Types.DpVariant m_DpVariant;
    internal Siemens.Pvss.Types.DpIdentifier [] m_DpIdTriplet;
    internal List<CacheDpCov.Multiplicity> m_List;

    /// <summary>
    /// Starts with one Multiplicity for the first array position; AddMultiplicty appends another
    /// for each further position that refers to this entry.
    /// </summary>
    internal CacheDpCov (int indxInArray, Siemens.Pvss.Types.DpVariant dv, Siemens.Pvss.Types.DpIdentifier dpIdIndexed)
    {
      m_DpVariant = dv;
      m_List = new List<CacheDpCov.Multiplicity>(1);
      m_List.Add(new CacheDpCov.Multiplicity(indxInArray, dpIdIndexed));
    }

    internal void AddMultiplicty (int indxInArray, Siemens.Pvss.Types.DpIdentifier dpIdIndexed)
    {
      m_List.Add(new CacheDpCov.Multiplicity(indxInArray, dpIdIndexed));
    }

    internal class Multiplicity
    {
      internal int m_IndexInArray;
      internal Siemens.Pvss.Types.DpIdentifier m_DpIdIndexed;
      internal Siemens.Pvss.Types.Variant m_VarIndexed;

      internal Multiplicity (int indx, Siemens.Pvss.Types.DpIdentifier dpIdIndexed)
      {
        m_IndexInArray = indx;
        m_DpIdIndexed = dpIdIndexed;
        m_VarIndexed = null;
      }

      internal bool IsIdentical (Siemens.Pvss.Types.Variant v)
      {
        // Compares the new value with the one stored by the previous call, then stores the new
        // one, so a second call with a value equal to the first returns true. m_VarIndexed is null
        // before the first call.
        bool identical = 0 == Siemens.Pvss.Types.Variant.Compare(m_VarIndexed, v);
        m_VarIndexed = v;
        return identical;
      }
    }
  }
}
