// Stand-in for sibling PLC-language assemblies (Siemens.Welrator.Lang.UserInputHandling.CheckRepair): only the members the parts call. // stubgen
namespace Siemens.Welrator.Lang.UserInputHandling.CheckRepair
{
    public partial class DIContainer
    {
        public DIContainer(object arg0) { }
        public dynamic ObjectChecks { get; set; }

        /// <summary>What the container reads from the one that creates it.</summary>
        public partial interface IServices { }
    }

    public partial interface ILookup<T1, T2>
    {
        bool ContainsKey(dynamic id);
        dynamic this[dynamic typeId] { get; set; }
    }

}
