// Stand-in for the sibling block model's attribute sets of a block: its general source data (a block of the stand-in store has never been compiled, so no compile artifacts), its classic block header, a data block's general source data (its kind) and its expando information (the object's expando attributes); and the make consistency information of a PLC.
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Welrator.Lang.Model.Blocks
{
    /// <summary>The general source data of a block.</summary>
    public sealed class StandInGeneralBlockSourceData
    {
        public StandInGeneralBlockSourceData(ICoreObject coreObject) { CoreObject = coreObject; }

        public object BlockType { get; set; }
        public int Number { get; set; }
        public object TargetGroup { get; set; }
        public string OriginalPartName { get; set; }
        public object CoreObject { get; set; }
        public object BlockLanguage { get; set; }
        public object Comment { get; set; }
        /// <summary>What the last compile produced (null: the block was never compiled).</summary>
        public object CompileArtifacts { get; set; }
        public long InterfaceModifiedId { get; set; }
    }

    public partial interface IGeneralBlockSourceData
    {
        /// <summary>The time id of the last change of the block's interface (0: none recorded).</summary>
        long InterfaceModifiedId { get; set; }
    }

    /// <summary>The classic block header of a block: its family, author, name and version (null: none).</summary>
    public partial interface IPlcHeaderData
    {
        string HeaderFamily { get; set; }
        string HeaderAuthor { get; set; }
        string HeaderName { get; set; }
        string HeaderVersion { get; set; }
    }

    /// <summary>The general source data of a data block.</summary>
    public partial interface IGeneralDataBlockSourceData
    {
        DatablockType Type { get; set; }
    }

    /// <summary>The general source data of a data block: its kind (a data block the stand-in store makes is a global one).</summary>
    public sealed class StandInGeneralDataBlockSourceData
    {
        public DatablockType Type { get; set; } = DatablockType.Global;
    }

    /// <summary>The expando information of an object: the expando attributes it holds by name.</summary>
    public sealed class StandInExpandoInformationData
    {
        private readonly ICoreObject m_CoreObject;

        public StandInExpandoInformationData(ICoreObject coreObject) { m_CoreObject = coreObject; }

        public object GetAttribute(string attributeName) { return m_CoreObject.GetExpandoAttribute<object>(attributeName); }
        public void SetAttribute(string attributeName, object value) { m_CoreObject.SetExpandoAttribute(attributeName, value); }
    }
}

namespace RALBENEX.Siemens.Welrator.Lang.Model.Blocks
{
    internal sealed class IGeneralBlockSourceDataFactory : IAttributeSetFactory
    {
        public IAttributeSet CreateAttributeSet(ICoreObject obj)
        {
            return (IAttributeSet)StandInProxy.Create<global::Siemens.Welrator.Lang.Model.Blocks.IGeneralBlockSourceData>(new global::Siemens.Welrator.Lang.Model.Blocks.StandInGeneralBlockSourceData(obj), typeof(IAttributeSet));
        }
    }

    internal sealed class IGeneralDataBlockSourceDataFactory : IAttributeSetFactory
    {
        public IAttributeSet CreateAttributeSet(ICoreObject obj)
        {
            return (IAttributeSet)StandInProxy.Create<global::Siemens.Welrator.Lang.Model.Blocks.IGeneralDataBlockSourceData>(new global::Siemens.Welrator.Lang.Model.Blocks.StandInGeneralDataBlockSourceData(), typeof(IAttributeSet));
        }
    }

    internal sealed class IExpandoInformationDataFactory : IAttributeSetFactory
    {
        public IAttributeSet CreateAttributeSet(ICoreObject obj)
        {
            return (IAttributeSet)StandInProxy.Create<global::Siemens.Welrator.Lang.Model.Blocks.IExpandoInformationData>(new global::Siemens.Welrator.Lang.Model.Blocks.StandInExpandoInformationData(obj), typeof(IAttributeSet), typeof(global::Siemens.Welrator.Lang.Model.Blocks.IGenericAttributeSet));
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.PLCrossRef
{
    /// <summary>The make consistency information of a PLC: the stand-in store records no compile actions, so no block is mandatory to compile.</summary>
    public sealed class StandInMakeConsistencyInfoService : Siemens.Welrator.PlcLanguages.Utilities.Toolbox.DlcBase, IMakeConsistencyInfoService
    {
        public dynamic GetIsConsistent(object coreObject) { return true; }

        public System.Collections.Generic.IList<Siemens.Automation.ObjectFrame.Query.IMakeConsistencyInfoItem> GetMandatoryCompileBlocks(ICoreObject target)
        {
            return new System.Collections.Generic.List<Siemens.Automation.ObjectFrame.Query.IMakeConsistencyInfoItem>();
        }
    }
}

namespace Siemens.Welrator.PlcLanguages.StringDefs
{
    /// <summary>The block service of a project as the model checks ask it: the release count of the block model, which a
    /// block carries once it is brought up to date (its expando attribute "ReleaseCount"). Handed out as the host's block
    /// service with this release state.</summary>
    public sealed class StandInBlockReleaseState
    {
        private readonly int m_ReleaseCount;

        public StandInBlockReleaseState(int releaseCount) { m_ReleaseCount = releaseCount; }

        public static Siemens.Automation.ObjectFrame.Extensions.IBlockService CreateBlockService(int releaseCount)
        {
            return StandInProxy.Create<Siemens.Automation.ObjectFrame.Extensions.IBlockService>(new StandInBlockReleaseState(releaseCount), typeof(IIecplObjectReleaseState));
        }

        public object GetCurrentReleaseCount() { return m_ReleaseCount; }
    }
}
