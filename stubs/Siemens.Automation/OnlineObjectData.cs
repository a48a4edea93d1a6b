// Stand-in (part 014): the host's online data of a project object: the compare state its online compare found for the object, kept
// as an attribute set of the object (its property container shows it as "Siemens.Automation.DomainModel.IOnlineObjectData.CompareState").
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;

namespace Siemens.Automation.DomainModel
{
    public partial interface IOnlineObjectData
    {
        OnlineCompareState CompareState { get; set; }
    }

    /// <summary>The online data of an object: undefined until the host's online compare sets it.</summary>
    public sealed class StandInOnlineObjectData
    {
        static StandInOnlineObjectData()
        {
            StandInAttributeSets.Register(typeof(IOnlineObjectData), coreObject => (IAttributeSet)StandInProxy.Create<IOnlineObjectData>(new StandInOnlineObjectData(), typeof(IAttributeSet)));
        }

        /// <summary>Makes the online data known to the object store.</summary>
        public static void Register() { }

        public OnlineCompareState CompareState { get; set; } = OnlineCompareState.Undefined;
    }
}
