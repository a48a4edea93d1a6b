namespace Siemens.Pvss.Mgr.Intern
{
  using System.Collections.Generic;
  using Siemens.Pvss.Types;

  /// <summary>
  /// Used by PvssMgrFacade (only) to create DpVCItem one by one.
  /// </summary>
  internal partial class HndlString01 : Dictionary<string, Variant>
  {
    public HndlString01 (List<DpVariant> listWrite)
    {
      // The list is shared with the caller, so writes appear in the caller's list. The dictionary
      // base holds separate data.
      m_ListWrite = listWrite;
    }

    public void addDpVariant (DpVariant dv)
    {
      m_ListWrite.Add(dv);
    }

    private List<DpVariant> m_ListWrite;
  }
}
