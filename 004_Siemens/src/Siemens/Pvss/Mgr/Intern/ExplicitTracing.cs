/*
 * Writes extra warning traces for DP values whose identifiers match the filter in
 * s_ExplicitTrace2. Element 0 of that array is a DP type name, or a string starting with '*' that
 * matches any type. The other elements are substrings searched for in the DP name. traceRequested
 * performs the match. Each trace overload checks that trcExt and the filter are set, then traces
 * the given value or the whole collection and raises a hard warning, with s_ExplicitTrace1 named
 * as the reason.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using Siemens.Gms.Mgr.Dp;
using Siemens.Pvss.Mgr.Types;
using Siemens.Pvss.Types;

namespace Siemens.Pvss.Mgr.Intern
{
	class ExplicitTracing
	{
		/// <summary>
		/// Returns false for a null identifier. Otherwise the type must pass element 0, and the
		/// result is true as soon as any later element occurs in Name by ordinal search. With {"*",
		/// "Pump"}, any DP whose name contains "Pump" matches; a filter of one element matches
		/// nothing.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		static Boolean traceRequested(DpIdentifier dpId)
		{
			if (!Object.ReferenceEquals(null, dpId))
			{
				if
				(
					('*' == HelperResources.s_ExplicitTrace2[0][0])
					||
					(0 == String.CompareOrdinal(HelperResources.s_ExplicitTrace2[0], dpId.NameDpType))
				)
				{
					Int32 indx = 1;
					if (1 < HelperResources.s_ExplicitTrace2.Length)
					{
						do
						{
							if
							(
								0
								<=
								dpId.Name.IndexOf(
									HelperResources.s_ExplicitTrace2[indx],
									StringComparison.Ordinal
								)
							)
							{
								return true;
							}
						}
						while (++indx < HelperResources.s_ExplicitTrace2.Length);
					}
				}
			}
			return false;
		}

		/// <summary>
		/// dv is dereferenced before the check, so it must not be null.
		/// </summary>
		public static void trace(TrcExt trcExt, Object context, DpVariant dv)
		{
			const Boolean a = true;
			if (!Object.ReferenceEquals(null, trcExt))
			{
				if (!Object.ReferenceEquals(null, HelperResources.s_ExplicitTrace2))
				{
					if (a == traceRequested(dv.DpIdentifier))
					{
						Object[] o = new Object[] { HelperResources.s_ExplicitTrace1 };
						VisitFmt vf = trcExt.NewVf(context,
							": Extra tracing because of {0}", o);
						vf.Newline();
						dv.Visit(vf);
						vf.CleanGuide();
						TrcStatic.HardWarning(trcExt);
					}
				}
			}
		}

		/// <summary>
		/// Null entries are skipped. Because the list is created only while still null, only the
		/// first matching index is recorded.
		/// </summary>
		public static void trace(TrcExt trcExt, Object context, List<DpVariant> iter)
		{
			const Boolean a = true;
			if (!Object.ReferenceEquals(null, trcExt))
			{
				if (!Object.ReferenceEquals(null, HelperResources.s_ExplicitTrace2))
				{
					List<Int32> selectedIndx = null;
					Int32 indx = 0;
					foreach (DpVariant dpVariant in iter)
					{
						if
						(
							(!Object.ReferenceEquals(null, dpVariant))
							&&
							(!Object.ReferenceEquals(null, dpVariant))
							&&
							(a == traceRequested(dpVariant._dpIdentifier))
							&&
							(Object.ReferenceEquals(null, selectedIndx))
						)
						{
							selectedIndx = new List<Int32>();
							selectedIndx.Add(indx);
						}
						// indx counts every entry, nulls included, so recorded indexes match
						// positions in iter.
						indx++;
					}
					if (!Object.ReferenceEquals(null, selectedIndx))
					{
						Object[] o = new Object[] { HelperResources.s_ExplicitTrace1 };
						VisitFmt vf = trcExt.NewVf(context,
							": Extra tracing because of {0}", o);
						vf.Newline();
						vf._selectedIndx = selectedIndx;
						// The whole list is visited with no item limit, and the selected indexes
						// are attached to the formatter first.
						vf.VisitList<DpVariant>(null, iter, Int32.MaxValue);
						vf.CleanGuide();
						TrcStatic.HardWarning(trcExt);
					}
				}
			}
		}

		public static void trace(TrcExt trcExt, Object context, DpVariant[] iter)
		{
			const Boolean a = true;
			if (!Object.ReferenceEquals(null, trcExt))
			{
				if (!Object.ReferenceEquals(null, HelperResources.s_ExplicitTrace2))
				{
					Int32 indx = 0;
					List<Int32> selectedIndx = null;
					// An empty array skips the scan and writes nothing; iter itself must not be
					// null.
					if (0 < iter.Length)
					{
						do
						{
							DpVariant dpVariant = iter[indx];
							if
							(
								(!Object.ReferenceEquals(null, dpVariant))
								&&
								(!Object.ReferenceEquals(null, dpVariant))
								&&
								(a == traceRequested(dpVariant._dpIdentifier))
								&&
								(Object.ReferenceEquals(null, selectedIndx))
							)
							{
								selectedIndx = new List<Int32>();
								selectedIndx.Add(indx);
							}
						}
						while (++indx < iter.Length);
					}
					if (!Object.ReferenceEquals(null, selectedIndx))
					{
						Object[] o = new Object[] { HelperResources.s_ExplicitTrace1 };
						VisitFmt vf = trcExt.NewVf(context,
							": Extra tracing because of {0}", o);
						vf.Newline();
						vf._selectedIndx = selectedIndx;
						vf.VisitArray<DpVariant>(null, iter, Int32.MaxValue);
						vf.CleanGuide();
						TrcStatic.HardWarning(trcExt);
					}
				}
			}
		}

		/// <summary>
		/// Same as the array overload, but entries whose m_DpVariant is null are skipped.
		/// </summary>
		public static void trace(TrcExt trcExt, Object context, DpVariantProperty[] iter)
		{
			const Boolean v = true;
			if (!Object.ReferenceEquals(null, trcExt))
			{
				if (!Object.ReferenceEquals(null, HelperResources.s_ExplicitTrace2))
				{
					Int32 indx = 0;
					List<Int32> selectedIndx = null;
					if (0 < iter.Length)
					{
						do
						{
							DpVariantProperty dpVariantProperty = iter[indx];
							if
							(
								(!Object.ReferenceEquals(null, dpVariantProperty))
								&&
								(!Object.ReferenceEquals(null, dpVariantProperty.m_DpVariant))
								&&
								(v == traceRequested(dpVariantProperty.m_DpVariant._dpIdentifier))
								&&
								(Object.ReferenceEquals(null, selectedIndx))
							)
							{
								selectedIndx = new List<Int32>();
								selectedIndx.Add(indx);
							}
						}
						while (++indx < iter.Length);
					}
					if (!Object.ReferenceEquals(null, selectedIndx))
					{
						Object[] o = new Object[] { HelperResources.s_ExplicitTrace1 };
						VisitFmt vf = trcExt.NewVf(context,
							": Extra tracing because of {0}", o);
						vf.Newline();
						vf._selectedIndx = selectedIndx;
						vf.VisitArray<DpVariantProperty>(null, iter, Int32.MaxValue);
						vf.CleanGuide();
						TrcStatic.HardWarning(trcExt);
					}
				}
			}
		}
	}
}
