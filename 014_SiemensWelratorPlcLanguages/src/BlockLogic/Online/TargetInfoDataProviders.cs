namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OMSPlus.Managed;
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Welrator.Lang.BlockLogic.DOL.Online.Plus;
    using Siemens.Welrator.Lang.Toolbox;
    using Siemens.Welrator.PlcLanguages.Online;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Abstract base class of a target info data provider for an online target.
    /// </summary>
    internal abstract class AbstractOnlineTargetInfoDataProvider : ITargetInfoDataProvider
    {
        /// <summary>
        /// The (logic) controller target object.
        /// </summary>
        public ICoreObject ControllerTarget { get; protected set; }

        /// <summary>
        /// Creates a new instance of the <see cref="AbstractOnlineTargetInfoDataProvider"/> class.
        /// </summary>
        protected AbstractOnlineTargetInfoDataProvider()
        {
        }

        /// <summary>
        /// Determines the runtime firmware version using the service with the given
        /// id on the given runtime session.
        /// </summary>
        /// <param name="session">Runtime session.</param>
        /// <param name="getFromRemote">Flag to determine whether to query the version from the remote or not (cache).</param>
        /// <returns>Runtime version number or 'invalid' version as kVersionNotCompatible.</returns>
        protected static ProjectVersion GetOnlineCompatibilityVersion(ClientSession session, bool getFromRemote)
        {
            if (session == null)
            {
                return ProjectVersion.VersionNotCompatible;
            }

            // The call fills four bytes read as major, minor, build and revision; for example
            // 2,9,1,0 becomes version 2.9.1.0.
            byte[] version = new byte[4];
            // A failed query and a null session both return VersionNotCompatible, so callers
            // cannot tell them apart.
            if (!OmsPlusBlockUtilities.GetESVersion(session, getFromRemote, ref version).Succeeded)
            {
                // To indicate that nothing was compatible.
                return ProjectVersion.VersionNotCompatible;
            }
            else
            {
                return ProjectVersionUtil.ToProjectVersion(new Version(version[0], version[1], version[2], version[3]));
            }
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public abstract ProjectVersion GetCompatibilityVersion();

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public abstract ProjectVersion GetMinimalSupportedVersion();

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public virtual ProjectVersion GetMaximalSupportedVersion()
        {
            return ProjectVersion.VersionWinAC2010SP3;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public abstract bool TryGetPlcHwcnInfo(out PlcHwcnInfo hwcnInfo);
    }

    /// <summary>
    /// TargetInfoDataProvider for controller targets of card reader
    /// </summary>
    internal sealed class CardReaderTargetInfoDataProvider : AbstractOnlineTargetInfoDataProvider
    {
        /// <summary>
        /// Clientsession of the target.
        /// </summary>
        private readonly ClientSession m_Session;

        /// <summary>
        /// Creates a new instance of the <see cref="CardReaderTargetInfoDataProvider"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">target or clientSession is null.</exception>
        /// <exception cref="ArgumentException">target is no cardReader</exception>
        /// <param name="target">Controller target.</param>
        /// <param name="clientSession">CLientsession for targetcommunication.</param>
        internal CardReaderTargetInfoDataProvider(ICoreObject target, ClientSession clientSession)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (clientSession == null)
            {
                throw new ArgumentNullException("clientSession");
            }
            if (!target.IsTypeOf(typeof(CardReaderSlotData).FullName))
            {
                throw new ArgumentException("Target is no card reader");
            }

            // The stored target is resolved with GetTarget, unlike the online provider, which
            // stores the target exactly as passed in.
            ControllerTarget = target.GetTarget(); 
            m_Session = clientSession;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override ProjectVersion GetCompatibilityVersion()
        {
            // Passing false reads the version without forcing a remote query, as opposed to the
            // online provider, which passes true.
            return GetOnlineCompatibilityVersion(m_Session, false);
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override ProjectVersion GetMinimalSupportedVersion()
        {
            return ProjectVersion.VersionWinAC2010SP3;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override bool TryGetPlcHwcnInfo(out PlcHwcnInfo hwcnInfo)
        {
            hwcnInfo = null;

            // Only the four version strings are passed on; the order number that is resolved
            // alongside them is not used.
            if (ControllerTarget != null
                && InternalUtilities.ResolveCardReaderData(ControllerTarget,
                                                           out string mlfb,
                                                           out string outVersion1,
                                                           out string outVersion2,
                                                           out string outVersion3,
                                                           out string outVersion4))
            {
                hwcnInfo = new PlcHwcnInfo(outVersion1, outVersion2, outVersion3, outVersion4);
            }

            return hwcnInfo != null;
        }
    }

    /// <summary>
    /// TargetInfoDataProvider for controller targets of online targets.
    /// </summary>
    internal class OnlineTargetInfoDataProvider : AbstractOnlineTargetInfoDataProvider
    {
        /// <summary>
        /// The online connection to the controller target.
        /// </summary>
        private readonly IConnection m_Connection;

        /// <summary>
        /// Creates a new instance of the <see cref="OnlineTargetInfoDataProvider"/> class.
        /// </summary>
        /// <exception cref="ArgumentNullException">
        /// Either <paramref name="target"/> or <paramref name="connection"/> are null.
        /// </exception>
        /// <param name="target">(Unresolved) controller target; must neither be null nor DeleteFlag set.</param>
        /// <param name="connection">Connection to the controller target.</param>
        internal OnlineTargetInfoDataProvider(ICoreObject target, IConnection connection)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            m_Connection = connection;
            this.ControllerTarget = target;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override bool TryGetPlcHwcnInfo(out PlcHwcnInfo hwcnInfo)
        {
            hwcnInfo = null;
            if (GetVersionInfoFromOnlineControllerTarget(this.ControllerTarget,
                                   out string configObjectTypeName,
                                   out string configObjectTypeVersion,
                                   out string mlfb,
                                   out string fwVersion))
            {
                hwcnInfo = new PlcHwcnInfo(configObjectTypeName, configObjectTypeVersion, mlfb, fwVersion);
            }

            return hwcnInfo != null;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override ProjectVersion GetCompatibilityVersion()
        {
            // Only OMS connections carry a client session; any other connection kind is reported
            // as not compatible.
            if (!(m_Connection is IOMSConnection omsConnection))
            {
                return ProjectVersion.VersionNotCompatible;
            }

            return GetOnlineCompatibilityVersion(omsConnection.ClientSession, true);
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override ProjectVersion GetMinimalSupportedVersion()
        {
            return ProjectVersion.VersionWinAC2010SP3;
        }

        /// <inheritdoc cref="ITargetInfoDataProvider" />
        public override ProjectVersion GetMaximalSupportedVersion()
        {
            // Throws if the target provides no online service, since the result is dereferenced
            // without a null check.
            ISplOnlineService onlineService = ControllerTarget.GetCommonService<ISplOnlineService>();
            ICoreObject controllerTarget = onlineService.FindOfflineObject(ControllerTarget);

            // Without an offline counterpart the limit falls back to the same version as the base
            // class.
            if (controllerTarget == null)
            {
                return ProjectVersion.VersionWinAC2010SP3;
            }

            ITargetInfoContainer targetInfoContainer = IecplUtilities.GetTargetInfo(controllerTarget);
            return targetInfoContainer.CompatibilityVersion;
        }

        /// <summary>
        /// Retrieves the basic version information from an online target or
        /// from a connection to an online target.
        /// </summary>
        /// <param name="controllerTarget">Object to determine the version info.</param>
        /// <param name="configObjectTypeName">Output parameter receiving the configuration object type name.</param>
        /// <param name="configObjectTypeVersion">Output parameter receiving the configuration object type version, can be null if not available.</param>
        /// <param name="mlfb">Output parameter receiving the MLFB number, can be null if not available.</param>
        /// <param name="fwVersion">Output parameter receiving the firmware version, can be null if not available.</param>
        /// <returns>True as long as the function and namely the called remote function succeeded.</returns>
        private static bool GetVersionInfoFromOnlineControllerTarget(ICoreObject controllerTarget, out string configObjectTypeName, out string configObjectTypeVersion, out string mlfb, out string fwVersion)
        {
            configObjectTypeName = null;
            configObjectTypeVersion = null;
            mlfb = null;
            fwVersion = null;

            DlcLocater l = controllerTarget.DlcLocater();
            Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade basicsFacade = l.GetCommonService<Siemens.Welrator.HwConfiguration.Basics.Basics.IHwcnBasicsFacade>();

            const string NAME = "OnlineTargetObject";
            Automation.Basics.NameObjectCollection inParams = new Automation.Basics.NameObjectCollection(4) { { NAME, controllerTarget } };
            object result;
            // The called method returns a boolean in result and writes its output back into
            // inParams under "ConfigObjectTypeInfo"; that entry is only read after success.
            basicsFacade.CallMethod("GetConfigObjectTypeInfoFromOnlineTarget", "IECPL", inParams, out result);
            
            if ((bool)result == false)
            {
                return false;
            }

            Siemens.Welrator.HwConfiguration.Basics.Meta.ITypePropertyService service = l.LoadDlc<Siemens.Welrator.HwConfiguration.Basics.Meta.ITypePropertyService>("Siemens.Welrator.HwConfiguration.Basics.Meta.TypePropertyService");

            string s;

            Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo configObjectTypeInfo = (Siemens.Welrator.HwConfiguration.Basics.Meta.IConfigObjectTypeInfo)inParams["ConfigObjectTypeInfo"];
            configObjectTypeName = configObjectTypeInfo.Name;
            // Throws if the type info has no Version. FwVersion and OrderNumber stay null when the
            // properties are absent, and true is still returned.
            configObjectTypeVersion = configObjectTypeInfo.Version.ToString();

            if (service.TryGetProperty<string>(configObjectTypeInfo, "FwVersion", out s))
            {
                fwVersion = s;
            }

            if (service.TryGetProperty<string>(configObjectTypeInfo, "OrderNumber", out s))
            {
                mlfb = s;
            }

            return true;
        }
    }
}
