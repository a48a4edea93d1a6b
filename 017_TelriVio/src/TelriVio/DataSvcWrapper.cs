/*
 * Disposable wrapper around native data-service objects that keeps subscribed items, callbacks and
 * area settings. MakeNewIndex rewrites the index part of an item path and logs the change.
 * HandleSpecialCharacters escapes text for formatted output, and a single static mutex is shared
 * across instances.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace TelriVio
{
	public partial class DataSvcWrapper : IDisposable
	{
		private unsafe SlCap* m_pSlCap;

		private unsafe DataSvcCapCb* m_pSlCapCb;

		private DataSvcItem m_SubscribedItem;

		private ValueType m_actGuid;

		private global::TelriVio.DataSvcWrapperCallback m_Callback;

		private global::TelriVio.DataSvcWrapperMultiCallback m_MultiCallback;

		private unsafe SlQMdList* m_pSlQMdList;

		private SLACX_AREA m_ncuArea;

		private SLLIST_ENUM m_acxType;

		private int m_areaIndex;

		private string m_language;

		/// <summary>
		/// Because it is static, every DataSvcWrapper instance in the process shares this one
		/// mutex.
		/// </summary>
		public static Mutex g_MutexMapper = new Mutex();


		private string m_sServer;

		private DataSvcItem[] m_SubscribedItems;

		private OnDataChangedDelegate m_OnDataChangedDelegate;

		private OnMultiDataChangedDelegate m_OnMultiDataChangedDelegate;

		/// <summary>
		/// Adds 1 to the number or numbers between startIndex and endIndex. Without a comma, "A[3]"
		/// with 2 and 3 becomes "A[4]". With a comma and no "#", "A[2,5]" with 2 and 5 becomes
		/// "A[3, 6]", and everything after endIndex is replaced by "]". With a "#" past the first
		/// character, only the first number goes up and the rest is kept from the comma on.
		/// Non-numeric text makes Convert.ToInt32 throw.
		/// </summary>
		private string MakeNewIndex(string item, int startIndex, int endIndex)
		{
			int length = endIndex - startIndex;
			string logMessage;
			string indexPart = item.Substring(startIndex, length);
			int index = indexPart.IndexOf(",");
			string result;
			int newIndex;
			int newFirstIndex;
			int newSecondIndex;
			if (index > 0)
			{
				index = startIndex + index;
				if (indexPart.IndexOf("#") > 0)
				{
					result = item.Substring(0, startIndex);
					newIndex = Convert.ToInt32(item.Substring(startIndex, index - startIndex)) + 1;
					result = result + newIndex;
					result += item.Substring(index, item.Length - index);
				}
				else
				{
					result = item.Substring(0, startIndex);
					newFirstIndex = Convert.ToInt32(item.Substring(startIndex, index - startIndex)) + 1;
					result = result + newFirstIndex;
					result += ", ";
					newSecondIndex = Convert.ToInt32(item.Substring(index + 1, endIndex - index - 1)) + 1;
					result = result + newSecondIndex;
					result += "]";
				}
			}
			else
			{
				result = item.Substring(0, startIndex);
				index = Convert.ToInt32(item.Substring(startIndex, length)) + 1;
				result += index;
				result += item.Substring(endIndex, item.Length - endIndex);
			}
			logMessage = $"   MakeNewIndex: GUD item altered from: {item} to: {result}";
			SlTrace.logDebug(4u, 2, logMessage);
			return result;
		}

		/// <summary>
		/// Doubling { and } matches the escaping used by string.Format, which SlTrace.formatLogMsg
		/// applies, so braces come out as literal text.
		/// </summary>
		private string HandleSpecialCharacters(string inString)
		{
			string text = inString.Replace("%", "%%");
			text = text.Replace("{", "{{");
			return text.Replace("}", "}}");
		}

		/// <summary>
		/// Explicit disposal calls ReleaseManaged, while the finalizer path calls ReleaseNative.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseManaged();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
