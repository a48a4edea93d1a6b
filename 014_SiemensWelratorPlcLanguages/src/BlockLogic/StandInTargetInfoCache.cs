// Stand-in (part 014): the target info cache of a project: per controller target (offline PLC or PLC device) the target info
// it was read with, such as the compatibility (project) version of its software, the PLC's kind and feature sets.
using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.PlcLanguages.BlockLogic
{
    public sealed class StandInTargetInfoCache : ITargetInfoCache
    {
        private readonly Dictionary<object, StandInTargetInfoContainer> m_Containers = new Dictionary<object, StandInTargetInfoContainer>();

        /// <summary>The target info of a target (made empty on first use).</summary>
        public dynamic GetTargetInfoContainer(params object[] args)
        {
            object target = StandInProxy.TargetOf(args[0]);
            StandInTargetInfoContainer container;
            if (!m_Containers.TryGetValue(target, out container))
                m_Containers[target] = container = new StandInTargetInfoContainer();
            return container;
        }
    }

    /// <summary>The target info of a PLC: its kind (classic or not), feature sets, version info and compatibility version.</summary>
    public sealed class StandInTargetInfoContainer : ITargetInfoContainer, IPLCInfo
    {
        public dynamic VersionInfo { get; set; } = new StandInPlcVersionInfo();
        public dynamic CompatibilityVersion { get; set; } = new StandInCompatibilityVersion(new Version());
        public event TargetInfoChanged TargetInfoChanged;

        /// <summary>Whether the PLC is of the classic kind (the hardware configuration tells).</summary>
        public bool IsClassicPLC { get; set; }
        public dynamic FeatureSetProvider { get; set; }
        /// <summary>The PLC the info describes.</summary>
        public StandInTargetInfoContainer PLC { get { return this; } }

        public T GetFeatureSet<T>(params object[] args) { return FeatureSetProvider == null ? default(T) : (T)FeatureSetProvider.GetFeatureSet<T>(); }

        /// <summary>The target info was read again with another compatibility version.</summary>
        public void SetCompatibilityVersion(Version version)
        {
            CompatibilityVersion = new StandInCompatibilityVersion(version);
            TargetInfoChanged?.Invoke();
        }
    }

    /// <summary>What the hardware catalogue says of a PLC's version: whether this engineering supports it and has its IEC languages on.</summary>
    public sealed class StandInPlcVersionInfo : IPlcVersionInfo, Siemens.Welrator.HwConfiguration.Online.Model.IPlcVersionInfoAllPlcs
    {
        public bool IsPlcSupported { get; set; } = true;
        public bool IsIECPLDisabled { get; set; }
    }

    /// <summary>A compatibility version as the target info holds it.</summary>
    public sealed class StandInCompatibilityVersion
    {
        private readonly Version m_Version;

        public StandInCompatibilityVersion(Version version) { m_Version = version; }

        public Version ToVersion() { return m_Version; }
    }
}
