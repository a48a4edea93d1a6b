using System;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.UserInputHandling.CheckRepair;
using Siemens.Welrator.PlcLanguages.Consistency;

namespace Siemens.Welrator.Lang.Consistency.Consistency.CharConsistency
{
    /// <summary>
    /// Helper for checking and repairing user input.
    /// <para>For instance, it can be used in a CheckObject DLC.</para>
    /// </summary>
    internal class CheckAndRepairImpl : ICheckAndRepairImpl, IConsistencyProvider
    {
        /// <summary>
        /// A component identifier as used in ConsistencyMessages.GetProvider
        /// </summary>
        private const string c_ComponentIdentifier = "Find invalid characters";

        /// <summary>
        /// The Dependency Injection services needed for <see cref="DIContainer"/> (Interface Segregation Principle).
        /// </summary>
        [NotNull]
        private readonly IServices m_Services;

        /// <summary>
        /// The short id is always empty for this component.
        /// </summary>
        public string ComponentShortId { get; } = string.Empty;

        /// <summary>
        /// Constructor.
        /// </summary>
        public CheckAndRepairImpl(IServices services)
        {
            if (services == null)
            {
                throw new ArgumentNullException(nameof(services));
            }

            m_Services = services;
        }

        /// <summary>
        /// Can the given object be checked and repaired?
        /// </summary>
        /// <param name="splObject">The object.</param>
        /// <returns><c>true</c> if the object can be checked, else <c>false</c></returns>
        public bool CanDo([NotNull] ICoreObject splObject)
        {
            if (splObject == null)
            {
                throw new ArgumentNullException(nameof(splObject));
            }

            // The type id must be the exact key used by the lookup; a derived type with no own
            // entry is not accepted.
            return m_Services.ObjectChecks.ContainsKey(splObject.GetObjectType().Id);
        }

        /// <summary>
        /// Check and repair the given object.
        /// </summary>
        /// <param name="splObject">The object.</param>
        /// <returns><c>true</c> in case of success, else <c>false</c></returns>
        public bool Do([NotNull] ICoreObject splObject)
        {
            if (splObject == null)
            {
                throw new ArgumentNullException(nameof(splObject));
            }

            // Only a Repaired flag counts as success; a pure check that finds errors still returns
            // false.
            return CheckObject(splObject).HasFlag(CheckResult.Repaired);
        }

        public string ComponentIdentifier => c_ComponentIdentifier;

        /// <summary>
        /// Check the given object.
        /// </summary>
        /// <param name="splObject">The object.</param>
        /// <returns>the result</returns>
        private CheckResult CheckObject(ICoreObject splObject)
        {
            // Results of all checks are OR-ed, so one check reporting Repaired is enough for the
            // combined result to carry that flag.
            var res = CheckResult.Success;

            var typeId = splObject.GetObjectType().Id;
            // CanDo guards this; for an unknown type the lookup yields an empty sequence and the
            // result stays Success.
            foreach (var check in m_Services.ObjectChecks[typeId])
            {
                res |= check.CheckObject(splObject);
            }

            return res;
        }

        /// <summary>
        /// The services needed for <see cref="DIContainer"/> (Interface Segregation Principle).
        /// <para>See <see cref="CheckAndRepairImpl.m_Services"/>.</para>
        /// </summary>
        public interface IServices
        {
            [NotNull]
            ILookup<TypeId, IObjectCheck> ObjectChecks { get; }
        }
    }
}
