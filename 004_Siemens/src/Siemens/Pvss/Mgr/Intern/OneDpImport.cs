/*
 * Collects import state per datapoint. Each OneDpImport remembers where its entries begin in every
 * shared output list. AllDpImport gathers these with the shared lists, the conversion and
 * smoothing maps, and a count of datapoints that already existed.
 */
namespace Siemens.Pvss.Mgr.Intern
{
  using System.Collections.Generic;
  using Siemens.Pvss;
  using Siemens.Pvss.Types;

  /// <summary>
  /// A bag to assist the Importer
  /// </summary>
  internal class OneDpImport
  {
    internal ImportDp m_ImportDp;
    internal int[] m_IndxList;
    internal int m_IndxDpGet;
    internal int m_CountDpGet;

    internal OneDpImport (ImportDp importDp, List<DpVariant>[] arrList)
    {
      m_ImportDp = importDp;
      m_IndxList = null;
      m_IndxDpGet = -1;
      m_CountDpGet = 0;
      // Each slot holds that list's Count at construction, which is the index where this
      // datapoint's later entries begin: lists with counts 3 and 0 give {3, 0}.
      int [] arrIndexStart = new int[arrList.Length];
      m_IndxList = arrIndexStart;
      for (int index = 0; index < arrIndexStart.Length; ++index) {
        m_IndxList[index] = arrList[index].Count;
      }
    }
  }

  /// <summary>
  /// A bag to pass infomation between classes
  /// </summary>
  internal class AllDpImport
  {
    internal List<OneDpImport> m_List = null;
    internal List<DpVariant>[] m_ArrList;
    internal Dictionary<string, DpeValueConversion> m_DictDpeValueConversion;
    internal Dictionary<string, DpeSmoothing> m_DictDpeSmoothing;
    internal int m_CountDpExistedAlready;

    internal AllDpImport (List<DpVariant>[] arrTuple, Dictionary<string, DpeValueConversion> dictDpeValueConversion, Dictionary<string, DpeSmoothing> dictDpeSmoothing)
    {
      m_ArrList = arrTuple;
      m_DictDpeValueConversion = dictDpeValueConversion;
      m_DictDpeSmoothing = dictDpeSmoothing;
      m_CountDpExistedAlready = 0;
      m_List = new List<OneDpImport>();
    }

    internal void Add (ImportDp importDp)
    {
      m_List.Add(new OneDpImport(importDp, m_ArrList));
      // The reply must be a ClientMessageImpl, or the cast throws; a reply whose Info has bit 32
      // clear is counted as already existing.
      if (0 == ((int)((ClientMessageImpl)importDp.m_ImportDpReply).Info & 32)) {
        m_CountDpExistedAlready++;
      }
    }
  }
}
