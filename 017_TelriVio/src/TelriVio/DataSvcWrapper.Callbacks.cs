/*
 * Two notification delegate types: one for a single item's path, value and quality, the other for
 * an array of subscribed items; both also receive the sender and a status.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Remoting.Messaging;

namespace TelriVio
{
	public partial class DataSvcWrapper
	{
		public delegate void DataSvcWrapperCallback(DataSvcWrapper sender, string sPathLinkItem, bool bQualitySuccess, object oValue, DataSvcStatusWrapper status);

		public delegate void DataSvcWrapperMultiCallback(DataSvcWrapper sender, DataSvcItem[] SubscribedItems, bool bQualitiesSuccess, DataSvcStatusWrapper status);
	}
}
