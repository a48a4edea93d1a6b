/*
 * Supplies online target information for a target reached over a connection, and narrows the
 * supported project-version range to one fixed value.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.OnlineInterface;
using Siemens.Welrator.PlcLanguages;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	internal sealed class LifeListTargetInfoDataProvider : OnlineTargetInfoDataProvider
	{
		internal LifeListTargetInfoDataProvider(ICoreObject target, IConnection connection) : base(target, connection)
		{
		}

		public override Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion GetMinimalSupportedVersion()
		{
			// This constant matches GetMaximalSupportedVersion, so the range holds exactly one
			// version; changing only one of the two widens or inverts it.
			return (Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion)352321536;
		}

		public override Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion GetMaximalSupportedVersion()
		{
			return (Siemens.Welrator.PlcLanguages.BlockLogic.ProjectVersion)352321536;
		}
	}
}
