/*
 * Creates target info data providers for online controller targets and rejects objects that do not
 * resolve to one. Both overloads check their arguments for null and then replace the passed object
 * with its controller target through the IECPL utilities facade. With a connection, life-list
 * scopes get a life-list provider and all other targets get an online provider. With a client
 * session, only card reader slot targets are accepted, and they get a card reader provider.
 */
namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
    using System;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OMSPlus.Managed;
    using Siemens.Automation.OnlineAccess.OnlineInterface;
    using Siemens.Welrator.PlcLanguages.BlockLogic.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities;
    using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

    /// <summary>
    /// Factory to create an <see cref="ITargetInfoDataProvider"/> for online targets.
    /// </summary>
    internal class OnlineTargetInfoDataProviderFactory : DlcBase, IOnlineTargetInfoDataProviderFactory
    {
        #region IOnlineTargetInfoDataProviderFactory Members

        /// <inheritdoc cref="IOnlineTargetInfoDataProviderFactory"/>
        /// <exception cref="ArgumentNullException">target or connection is null.</exception>
        /// <exception cref="NotSupportedException">target is no valid controller target</exception>
        public ITargetInfoDataProvider CreateTargetInfoDataProvider(ICoreObject target, IConnection connection)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (connection == null)
            {
                throw new ArgumentNullException("connection");
            }

            // Providers receive the resolved controller target, not the object the caller passed,
            // and a null result means there is none and the call is rejected.
            target = IecplUtilitiesFacade.Instance.GetControllerTarget(target);
            if (target == null)
            {
                throw new NotSupportedException(
                    "The object passed in parameter 'target' is not a valid controller target.");
            }

            // The life-list check runs on the resolved target, before the general online provider
            // is chosen.
            if (IecplUtilitiesFacade.Instance.IsScopeLifeList(target))
            {
                return new LifeListTargetInfoDataProvider(target, connection);
            }

            return new OnlineTargetInfoDataProvider(target, connection);
        }

        /// <inheritdoc cref="IOnlineTargetInfoDataProviderFactory"/>
        /// <exception cref="ArgumentNullException">target or clientSession is null.</exception>
        /// <exception cref="NotSupportedException">target is no valid controller target</exception>
        public ITargetInfoDataProvider CreateTargetInfoDataProvider(ICoreObject target, ClientSession clientSession)
        {
            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
            if (clientSession == null)
            {
                throw new ArgumentNullException("clientSession");
            }

            target = IecplUtilitiesFacade.Instance.GetControllerTarget(target);
            if (target == null)
            {
                throw new NotSupportedException(
                    "The object passed in parameter 'target' is not a valid controller target.");
            }
            // CardReaderTargetInfoDataProvider repeats this type check and would throw
            // ArgumentException, so checking here makes the factory report NotSupportedException
            // first.
            if (!target.IsTypeOf(typeof(CardReaderSlotData).FullName))
            {
                throw new NotSupportedException(
                    "The object passed in parameter 'target' must be a CardReaderSlotData instance.");
            }

            return new CardReaderTargetInfoDataProvider(target, clientSession);
        }

        #endregion
    }
}
