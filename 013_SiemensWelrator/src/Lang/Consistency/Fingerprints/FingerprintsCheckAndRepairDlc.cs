using System;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.Consistency.Fingerprints.ConsistencyFilter;
using Siemens.Welrator.PlcLanguages.API.Components.Factory;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Consistency;
using Siemens.Welrator.PlcLanguages.Fingerprints;
using Siemens.Welrator.Lang.Model.Blocks;
using Siemens.Welrator.PlcLanguages.BlockLogic.GarbageCollection;

namespace Siemens.Welrator.Lang.Consistency.Fingerprints
{
    /// <summary>
    /// Dlc which implements fingerprint consistency check, repair
    /// </summary>
    internal class FingerprintsCheckAndRepairDlc : BaseConsistencyProviderDlc, ICheckObject
    {
        /// <summary>
        /// The component identifier.
        /// </summary>
        private const string c_ComponentIdentifier = "Fingerprints";

        /// <summary>
        /// The component identifier.
        /// </summary>
        private const string c_ComponentShortId = "FP";

        /// <summary>
        /// The message provider.
        /// </summary>
        private static readonly IConsistencyMessageProvider s_MessageProvider =
            ConsistencyMessages.GetProvider(34, c_ComponentShortId);

        /// <summary>
        /// Always returns true.
        /// </summary>
        /// <param name="l">The fingerprint.</param>
        /// <returns>Always true.</returns>
        private static bool FilterFingerprintsNotToReport(FingerprintId l)
        {
            return true;
        }

        /// <summary>
        /// A message logger implementing IFingerprintsCheckAndRepairMessageLogger interface.
        /// This implementation uses IConsistencyMessageProvider::GetMessage function to get message.
        /// </summary>
        private class FingerprintsCheckAndRepairLogger :
            ConsistencyLoggerBase,
            IFingerprintsCheckAndRepairMessageLogger
        {
            /// <summary>
            /// Initializes a new instance of the
            /// <see cref="FingerprintsCheckAndRepairLogger" /> class.
            /// </summary>
            /// <param name="messageProvider">The message provider.</param>
            /// <param name="logService">The log service.</param>
            internal FingerprintsCheckAndRepairLogger(
                IConsistencyMessageProvider messageProvider,
                ICheckConsistencyLogger logService)
                : base(messageProvider, logService)
            {
            }

            /// <summary>
            /// Message number 1 serves both found and repaired issues. The message context tells
            /// them apart. The fingerprint names are joined with ";".
            /// </summary>
            void IFingerprintsCheckAndRepairMessageLogger.LogIssuesFound(
                System.Collections.Generic.IEnumerable<FingerprintId> fingerprints,
                string additionalInformation)
            {
                // A null detail string is passed on as empty.
                base.Log(
                    1,
                    MessageContext.NotRepaired,
                    FingerprintId.GetConfigurationNames(fingerprints, ";"),
                    additionalInformation ?? string.Empty);
            }

            void IFingerprintsCheckAndRepairMessageLogger.LogIssuesRepaired(
                System.Collections.Generic.IEnumerable<FingerprintId> fingerprints)
            {
                base.Log(
                    1,
                    MessageContext.Repaired,
                    FingerprintId.GetConfigurationNames(fingerprints, ";"));
            }
        }

        /// <summary>
        /// The get IECPL object or null func.
        /// </summary>
        private Func<ICoreObject, IIECPLObject> m_GetIECPLObjectOrNullFunc;

        /// <summary>
        /// The fingerprints check implementation.
        /// </summary>
        private FingerprintsCheckAndRepair m_CheckImplementation;

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="FingerprintsCheckAndRepairDlc" /> class.
        /// </summary>
        internal FingerprintsCheckAndRepairDlc()
        {
            // These identifiers are handed to the base class. The short id "FP" is also used when
            // creating s_MessageProvider.
            base.ComponentIdentifier = c_ComponentIdentifier;
            base.ComponentShortId = c_ComponentShortId;
        }

        /// <summary>
        /// Makes the check from the fingerprint container discovery service and the check factory of the working context.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>True.</returns>
        protected override bool Attach(IWorkingContext workingContext)
        {
            // Attach must run before CanDo or Do, because both use m_CheckImplementation. The
            // constructor throws if the working context returns a null discovery service or check
            // factory.
            m_CheckImplementation = new FingerprintsCheckAndRepair(
                workingContext.FingerprintContainerDiscoveryService(),
                workingContext.FingerprintContainerCheckFactory());
            // Each filter calls this lookup again whenever it filters.
            m_GetIECPLObjectOrNullFunc = IecplUtilities.GetIECPLObject;
            return true;
        }

        /// <summary>
        /// Clones the DLC.
        /// </summary>
        /// <param name="workingContext">The working context.</param>
        /// <returns>
        /// The DLC clone, that is owned by the given
        /// <paramref name="workingContext" />.
        /// </returns>
        protected override IDlc CloneDlc(IWorkingContext workingContext)
        {
            // only the main block does the check and repair, so no clone is needed
            return null;
        }

        /// <summary>
        /// Returns whether this check object can be executed for the supplied spl object.
        /// </summary>
        /// <param name="splObject">The current spl object.</param>
        /// <param name="service">The check service, called to get extended information about the current operation.</param>
        /// <returns>
        /// True, if the check object can be executed, false otherwise.
        /// </returns>
        bool ICheckObject.CanDo(ISplObjectInfo splObject, ICheckConsistencyService service)
        {
            // Symbol files are rejected here, before the shared checks. Those checks would reject
            // non-block categories anyway.
            if (splObject.TypeCategory == Category.SymbolFile)
            {
                return false;
            }
            // OnlyLowLevel mode makes the shared check return false, so Do is not offered in that
            // mode.
            return m_CheckImplementation.CanDo(splObject, service.Mode);
        }

        /// <summary>
        /// Performs the check operation for the supplied spl object.
        /// The desired operation (check and repair or only check) is set
        /// with property 'CheckMode'.
        /// </summary>
        /// <param name="splObject">The current spl object.</param>
        /// <param name="repair">If set to <c>true</c> [repair].</param>
        /// <param name="service">The check service, called to get extended information about the current operation.</param>
        /// <returns>
        /// True if no error occurred, false otherwise.
        /// </returns>
        bool ICheckObject.Do(
            ISplObjectInfo splObject,
            bool repair,
            ICheckConsistencyService service)
        {
            FingerprintsCheckAndRepairLogger logger =
                new FingerprintsCheckAndRepairLogger(
                    s_MessageProvider,
                    service.Logger);

            // A new filter chain is built per object and bound to its core object. The filters
            // read the IECPL object only when Do invokes the chain.
            Func<System.Collections.Generic.IEnumerable<FingerprintId>, System.Collections.Generic.IEnumerable<FingerprintId>> concentratedFilterFunc = FilterConcentrator.CreateFilterFunc(splObject.CoreObj, m_GetIECPLObjectOrNullFunc);
            return m_CheckImplementation.Do(
                splObject.CoreObj,
                repair,
                logger,
                concentratedFilterFunc);
        }

        /// <summary>
        /// Not supported
        /// </summary>
        /// <param name="splObject">The current spl object.</param>
        /// <param name="repair">If set to <c>true</c> [repair].</param>
        /// <param name="service">The check service, called to get extended information about the current operation.</param>
        /// <returns>Always true.</returns>
        bool ICheckObject.DoLowLevel(
            ISplObjectInfo splObject,
            bool repair,
            ICheckConsistencyService service)
        {
            // No low-level work is done here. Returning true means this component never reports a
            // low-level failure.
            return true;
        }
    }
}
