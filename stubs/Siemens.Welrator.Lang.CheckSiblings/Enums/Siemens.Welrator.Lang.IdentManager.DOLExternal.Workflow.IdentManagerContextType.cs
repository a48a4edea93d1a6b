namespace Siemens.Welrator.Lang.IdentManager.DOLExternal.Workflow
{
    /// <summary>What an ident manager belongs to.</summary>
    public enum IdentManagerContextType { Block, Default }
}
