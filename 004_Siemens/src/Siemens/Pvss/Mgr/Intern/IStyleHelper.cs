/*
 * Supports IStyle writes. It checks variant arrays, builds context tags, and keeps a static table
 * of pending invocations. A cascade stored under a key by AddInv is returned once by
 * ResolveAndRemoveInv, which also deletes the entry.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using Siemens.Pvss.Types;
using TrcW = Siemens.Pvss.Mgr.TrcWrp;

namespace Siemens.Pvss.Mgr.Intern
{
	internal class IStyleHelper
	{
		private static int s_CountIStyleWriteTag = 0;

		private static Dictionary<string, Tuple<uint, ICascade>> s_Dict = new Dictionary<string, Tuple<uint, ICascade>>();

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool Validate(string nameIStyle, DpVariant[] arr)
		{
			int first = 0;
			DateTime onlineStamp = arr[first].OnlineStamp;
			int start = 0;
			int last = arr.Length - 1;
			int index = start;
			while (true)
			{
				int current = index;
				int limit = last;
				if (current > limit)
				{
					break;
				}
				DpVariant dpVariant = arr[index];
				DateTime onlineStamp2 = dpVariant.OnlineStamp;
				if (onlineStamp != onlineStamp2)
				{
					throw Siemens.Pvss.Mgr.Types.PvssMgrException.CreateWithClientMessage(null, 424, nameIStyle);
				}
				if (true == dpVariant.HasClientMessage)
				{
					TrcW.Err(HelperFormat.Array("IStyle ignored because of runtime errors.", arr, int.MaxValue), new object[0]);
					return false;
				}
				checked
				{
					index++;
				}
			}
			return true;
		}

		/// <summary>
		/// Calling it with system "S", type "T", id 7, counter value 1 and client "C" gives
		/// "STMngr007-1-C". The counter rises on every call.
		/// </summary>
		public static string GetContext(Siemens.Pvss.Mgr.Types.IInv iInv)
		{
			object[] args = new object[5];
			args[0] = SystemLookup.OwnSystem.Name;
			args[1] = Siemens.Pvss.Mgr.Mngr.ManagerInfo.OnInit.MngrType;
			args[2] = Siemens.Pvss.Mgr.Mngr.ManagerInfo.OnInit.MngrId;
			args[3] = ++s_CountIStyleWriteTag;
			args[4] = iInv.ClientName;
			return string.Format(CultureInfo.InvariantCulture, "{0}{1}Mngr{2:D3}-{3}-{4}", args);
		}

		/// <summary>
		/// Dictionary.Add throws when the key is already present.
		/// </summary>
		public static void AddInv(string key, uint systemNr, ICascade iCascade)
		{
			s_Dict.Add(key, new Tuple<uint, ICascade>(systemNr, iCascade));
		}

		/// <summary>
		/// Returns null for an unknown key. The stored system number is discarded.
		/// </summary>
		public static ICascade ResolveAndRemoveInv(string key)
		{
			if (s_Dict.TryGetValue(key, out var value))
			{
				s_Dict.Remove(key);
				return value.Item2;
			}
			return null;
		}
	}
}
