/*
 * A dropper whose items pair a DP name with a function; each function is written as XML in a
 * separate DpSet. Also holds a small collector of command rules to add.
 */
using System;
using System.Collections.Generic;
using Siemens.Gms.Mgr.Dp;
using Siemens.Gms.Mgr.Func;
using Siemens.Pvss.Mgr;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	[System.Reflection.DefaultMember("Item")]
	class DropperHlwaFuncWriteInstUpdate :
		DropperBase<Tuple<String, Function>>
	{
		public DropperHlwaFuncWriteInstUpdate(InvSrvFuncWrite invSrv)
		: base(invSrv, "DropperHlwaFuncWriteInstUpdate")
		{
		}

		/// <summary>Writes each function instance (DP name, function) as its XML and finishes the step.</summary>
		public override void drop(VisitFmt vfTrace)
		{
			foreach (Tuple<String, Function> e in this)
			{
				global::NativeHalf.DpSet(m_InvSrv, new DpVariant[] { new DpVariant(e.Item1, e.Item2.ToXml()) }, false);
			}
			// Progress is counted once, for all items, after every write has been made.
			dropProgress(Count);
			final(vfTrace);
		}
	}

	/// <summary>
	/// m_CmdAdd stays null until the first AddForAdd creates it.
	/// </summary>
	class UpdateCommandRules
	{
		public List<CommandRule> m_CmdAdd;
		public UpdateCommandRules() { m_CmdAdd = null; }
		public void AddForAdd(CommandRule cr)
		{
			if (Object.ReferenceEquals(null, m_CmdAdd))
			{
				m_CmdAdd = new List<CommandRule>();
			}
			m_CmdAdd.Add(cr);
		}
	}
}
