using Siemens.Welrator.Hmi.Transfer.OamCustom;

namespace Siemens.Welrator.Hmi.Transfer.LifeDeviceProxy
{
	public class LifeDeviceProxyScada : LifeDeviceProxy
	{

		internal LifeDeviceProxyScada(ConnectionParameterContainer connectionParameter)
			: base(connectionParameter)
		{
		}

		#region Select and Ping
		/// <summary>
		/// Determines whether the transfer setting is valid.
		/// </summary>
		/// <param name="info">will contain the panel information</param>
		/// <returns>
		/// 	<c>true</c> if the paths is valid, else <c>false</c>.
		/// </returns>
		public override bool IsValidTransferSetting(out LifeDeviceInfo info)
		{
			info = null;
			if (!ConnectionParameter.HasParameter("TransferMode") || !ConnectionParameter.HasParameter("FilePath"))
			{
				return false;
			}
			return PathValidator.IsValid(ConnectionParameter.GetParameter("FilePath"));
		}
		#endregion
	}
}
