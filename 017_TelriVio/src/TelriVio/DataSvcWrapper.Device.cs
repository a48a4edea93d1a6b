/*
 * Reads, writes and subscribes to NC device variables, and reads variable metadata from the device
 * directory, reporting each result as a DataSvcStatusWrapper. Device error numbers pass through
 * ToCapError into the wrapper's error codes. A failure throws DataSvcException unless a multi-item
 * call runs unsynchronized. Subscriptions register one listener delegate for all advised paths.
 * OnDeviceChange filters changes through the dead band against the last delivered value per path,
 * kept in m_LastValues, and passes them to the single or the multi callback. CleanUp unregisters
 * that listener and forgets the last values, and both unsubscribe methods call it.
 */
using System;
using System.Collections.Generic;
using NcServices;

namespace TelriVio
{
	/// <summary>
	/// Variable access of the data service: reads, writes and subscriptions on the NC device's variables.
	/// </summary>
	public partial class DataSvcWrapper
	{
		/// <summary>
		/// Guards m_LastValues and the callback dispatch, both against concurrent device
		/// notifications and against CleanUp.
		/// </summary>
		private readonly object m_SubscribeLock = new object();
		/// <summary>
		/// Holds the last delivered value per path. A path without an entry passes its next change
		/// unfiltered.
		/// </summary>
		private readonly Dictionary<string, object> m_LastValues = new Dictionary<string, object>();
		private Action<string, object> m_Listener;
		private int m_nUpdateRate;
		private double m_dDeadBand;
		/// <summary>
		/// Incremented for every status built, so sequence numbers rise across all calls on this
		/// wrapper.
		/// </summary>
		private int m_nSequence;

		public DataSvcWrapper(string sServer)
		{
			m_sServer = sServer;
		}

		/// <summary>Maps a device error to the data access error of the wrapper.</summary>
		internal static SlCapErrorEnum ToCapError(int ncError)
		{
			// Device errors other than the four listed map to the common group failure code.
			switch (ncError)
			{
				case NcError.None: return SlCapErrorEnum.SL_CAP_ERROR_NONE;
				case NcError.NotFound: return SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE;
				case NcError.AccessDenied: return SlCapErrorEnum.SL_CAP_ERROR_S7DOS_NSP_NOT_ALLOWED;
				case NcError.WrongType: return SlCapErrorEnum.SL_CAP_ERROR_VARIABLE_DATA_TYPE_MISMATCH;
				default: return SlCapErrorEnum.SL_CAP_ERROR_COMMON_GROUP_FAILURE;
			}
		}

		private DataSvcStatusWrapper MakeStatus(int ncError)
		{
			DataSvcStatusWrapper status = new DataSvcStatusWrapper();
			status.TimeStamp = DateTime.Now;
			status.SequenceNumber = ++m_nSequence;
			// ErrorNo is 0 on success and the mapped code otherwise, so callers test for nonzero.
			status.ErrorNo = ncError == NcError.None ? 0 : (int)ToCapError(ncError);
			return status;
		}

		private static DataSvcException MakeException(string path, DataSvcStatusWrapper status)
		{
			return new DataSvcException(path + ": " + SlCapHelper.getErrorText((SlCapErrorEnum)status.ErrorNo), status.ErrorNo);
		}

		public void Read(ref DataSvcItem item, int nTimeout, int nPriority, bool bSynchronized, ref DataSvcStatusWrapper status, bool bAsync)
		{
			object value;
			status = MakeStatus(NcDevice.Variables.Read(item.Path, out value));
			if (status.ErrorNo != 0)
				throw MakeException(item.Path, status);
			// Value is set only on success; on failure the item keeps its old value.
			item.Value = value;
		}

		/// <summary>Reads each item; with bSynchronized all items fail when one does, otherwise each gets its own status.</summary>
		public DataSvcItem[] MultiRead(DataSvcItem[] items, int nTimeout, int nPriority, bool bSynchronized, ref DataSvcStatusWrapper[] status, bool bAsync)
		{
			// With bSynchronized, the first failure throws: earlier items already hold new values,
			// and later entries of the status array stay null. Without bSynchronized, failed items
			// keep their old values, and the same array is returned with its items changed in
			// place.
			status = new DataSvcStatusWrapper[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				object value;
				status[i] = MakeStatus(NcDevice.Variables.Read(items[i].Path, out value));
				if (status[i].ErrorNo == 0)
					items[i].Value = value;
				else if (bSynchronized)
					throw MakeException(items[i].Path, status[i]);
			}
			return items;
		}

		public void Write(DataSvcItem item, int nTimeout, int nPriority, bool bSynchronized, ref DataSvcStatusWrapper status, bool bAsync)
		{
			status = MakeStatus(NcDevice.Variables.Write(item.Path, item.Value));
			if (status.ErrorNo != 0)
				throw MakeException(item.Path, status);
		}

		public void MultiWrite(DataSvcItem[] items, int nTimeout, int nPriority, bool bSynchronized, ref DataSvcStatusWrapper[] status, bool bAsync)
		{
			status = new DataSvcStatusWrapper[items.Length];
			for (int i = 0; i < items.Length; i++)
			{
				status[i] = MakeStatus(NcDevice.Variables.Write(items[i].Path, items[i].Value));
				// When bSynchronized throws, the writes before the failing item have already
				// reached the device. Unsynchronized failures show only in their status.
				if (status[i].ErrorNo != 0 && bSynchronized)
					throw MakeException(items[i].Path, status[i]);
			}
		}

		/// <summary>Subscribes one item: the callback gets the current value and each change beyond the dead band.</summary>
		public Guid Subscribe(ref DataSvcItem item, global::TelriVio.DataSvcWrapperCallback callback, int nUpdateRate, double dDeadBand, int nTimeout, int nPriority, bool bSynchronized)
		{
			// The single and multi subscription fields are kept apart. When both are set,
			// OnDeviceChange serves the single callback.
			m_SubscribedItem = item;
			m_Callback = callback;
			return Advise(new[] { item }, nUpdateRate, dDeadBand);
		}

		/// <summary>Subscribes several items: the callback gets all items each time one of them changes.</summary>
		public Guid MultiSubscribe(DataSvcItem[] items, global::TelriVio.DataSvcWrapperMultiCallback callback, int nUpdateRate, double dDeadBand, int nTimeout, int nPriority, bool bSynchronized)
		{
			m_SubscribedItems = items;
			m_MultiCallback = callback;
			return Advise(items, nUpdateRate, dDeadBand);
		}

		private Guid Advise(DataSvcItem[] items, int nUpdateRate, double dDeadBand)
		{
			// The new id becomes m_actGuid, which every callback of this subscription carries.
			Guid guid = Guid.NewGuid();
			m_actGuid = guid;
			m_nUpdateRate = nUpdateRate;
			m_dDeadBand = dDeadBand;
			// One delegate serves every path, so CleanUp can remove it with a single Unadvise.
			m_Listener = OnDeviceChange;
			foreach (DataSvcItem item in items)
			{
				int error = NcDevice.Variables.Advise(item.Path, m_Listener);
				if (error != NcError.None)
				{
					// At the first path that cannot be advised, the listener is removed and the
					// last values are cleared before the error is thrown.
					CleanUp();
					DataSvcStatusWrapper status = MakeStatus(error);
					throw MakeException(item.Path, status);
				}
			}
			return guid;
		}

		private void OnDeviceChange(string path, object value)
		{
			lock (m_SubscribeLock)
			{
				object last;
				// The first change of a path always passes; later changes pass only when Exceeds
				// allows them.
				if (m_LastValues.TryGetValue(path, out last) && !Exceeds(last, value))
					return;
				// Only delivered values are stored, so suppressed small changes add up against the
				// last delivered value.
				m_LastValues[path] = value;
				DataSvcStatusWrapper status = MakeStatus(NcError.None);
				if (m_Callback != null && m_SubscribedItem != null)
				{
					// The stored item takes the new value, and the callback gets a fresh copy
					// holding it.
					m_SubscribedItem.Value = value;
					m_Callback(m_actGuid, new DataSvcItem(m_SubscribedItem.Path, m_SubscribedItem.SymbolicName, value), status);
				}
				else if (m_MultiCallback != null && m_SubscribedItems != null)
				{
					DataSvcItem[] items = new DataSvcItem[m_SubscribedItems.Length];
					DataSvcStatusWrapper[] states = new DataSvcStatusWrapper[items.Length];
					for (int i = 0; i < items.Length; i++)
					{
						// Every item is sent with its last known value. Only the item whose path
						// matches (case-insensitive) takes the new value and keeps it for later
						// calls. With A and B subscribed and B changed, the callback gets A's old
						// value and B's new one, and all entries share one status.
						DataSvcItem s = m_SubscribedItems[i];
						object v = s.Value;
						if (string.Equals(s.Path, path, StringComparison.OrdinalIgnoreCase))
							v = s.Value = value;
						items[i] = new DataSvcItem(s.Path, s.SymbolicName, v);
						states[i] = status;
					}
					m_MultiCallback(m_actGuid, items, states);
				}
			}
		}

		/// <summary>A numeric change counts only when it is larger than the dead band.</summary>
		private bool Exceeds(object last, object value)
		{
			// Equal values never count as a change.
			if (Equals(last, value))
				return false;
			double a, b;
			// Both values are turned into text and parsed as invariant-culture doubles. With a
			// dead band of 0.5 and 10.0 last delivered, 10.3 differs by 0.3 and is dropped, while
			// 10.6 differs by 0.6 and is delivered.
			if (m_dDeadBand > 0 && double.TryParse(Convert.ToString(last, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out a)
				&& double.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out b))
				return Math.Abs(b - a) > m_dDeadBand;
			// Without a dead band, or when either value is not numeric, any unequal value counts
			// as a change.
			return true;
		}

		public void Unsubscribe()
		{
			// CleanUp removes the listener that MultiSubscribe also uses, so device notifications
			// stop for both kinds of subscription.
			CleanUp();
			m_Callback = null;
			m_SubscribedItem = null;
		}

		public void MultiUnsubscribe()
		{
			CleanUp();
			m_MultiCallback = null;
			m_SubscribedItems = null;
		}

		private void CleanUp()
		{
			if (m_Listener != null)
				NcDevice.Variables.Unadvise(m_Listener);
			m_Listener = null;
			lock (m_SubscribeLock)
				m_LastValues.Clear();
		}

		/// <summary>The variables of a data area, with their limits and texts.</summary>
		public VarListMetadata[] GetVariableList(int ncuArea, int acxType, int areaIndex, string language)
		{
			// The area settings of the last list request are kept in fields.
			m_ncuArea = (SLACX_AREA)ncuArea;
			m_acxType = (SLLIST_ENUM)acxType;
			m_areaIndex = areaIndex;
			m_language = language;
			VarMeta[] entries = NcDevice.Directory.List(ncuArea, acxType, areaIndex);
			VarListMetadata[] list = new VarListMetadata[entries.Length];
			for (int i = 0; i < entries.Length; i++)
			{
				VarMeta e = entries[i];
				// The array index is always 0. With areaIndex above 0, the link item gets a unit
				// suffix: link item X with areaIndex 2 becomes X[u2].
				list[i] = new VarListMetadata
				{
					m_lSymbId = e.Id, m_area = e.Area, m_acxTyp = e.AcxType, m_lBtssUnit = e.BtssUnit, m_pName = e.Name,
					m_lArrIdx = 0, m_lArrayLen = e.ArrayLength, m_StringLen = e.StringLength, m_DataType = e.DataType,
					m_DisplayType = e.DisplayType, m_lAcxUnit = e.Unit, m_lLimitType = e.LimitType, m_dLowerLimit = e.Lower,
					m_dUpperLimit = e.Upper, m_lWriteAccess = e.WriteAccess, m_lNumFloatDigits = e.FloatDigits, m_bIsEnum = e.IsEnum,
					m_bReadOnly = e.ReadOnly, m_lNckRefreshCondition = e.RefreshCondition,
					m_sLinkItem = areaIndex > 0 ? e.LinkItem + "[u" + areaIndex + "]" : e.LinkItem,
					m_sParamDescr = e.Description, m_sParamUnitDescr = e.UnitText
				};
			}
			return list;
		}

		public string GetVariableDescription(int id, int index, int ncuArea, int acxType, int areaIndex, string language)
		{
			VarMeta e = NcDevice.Directory.Find(id, ncuArea, acxType);
			if (e == null)
				throw new DataSvcException("Variable " + id + ": " + SlCapHelper.getErrorText(SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE), (int)SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE);
			// For an array variable and an index of 0 or more, the index is appended: description
			// Speed with index 3 gives Speed [3].
			return index >= 0 && e.ArrayLength > 0 ? e.Description + " [" + index + "]" : e.Description;
		}

		/// <summary>The texts of the values of an enumerated variable; the index selects one of them, -1 gives all.</summary>
		public string[] GetVariableValueText(int id, int index, int ncuArea, int acxType, int areaIndex, string language)
		{
			VarMeta e = NcDevice.Directory.Find(id, ncuArea, acxType);
			if (e == null)
				throw new DataSvcException("Variable " + id + ": " + SlCapHelper.getErrorText(SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE), (int)SlCapErrorEnum.SL_CAP_ERROR_UNKNOWN_VARIABLE);
			if (index < 0)
				return e.ValueTexts;
			// An index past the last text gives an empty array rather than an error.
			return index < e.ValueTexts.Length ? new[] { e.ValueTexts[index] } : new string[0];
		}
	}
}
