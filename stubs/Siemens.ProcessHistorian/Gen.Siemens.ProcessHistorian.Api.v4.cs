// Stand-in (plain) members of Siemens.ProcessHistorian.Api.v4 that part 012 calls, generated from its build errors.
using System;

namespace Siemens.ProcessHistorian.Api.v4
{
    public partial interface IPreferredLanguageResolver
    {
        dynamic ResolveText(params object[] args);
    }
    public partial class PreferredLanguageResolver
    {
        public dynamic AddLanguage(params object[] args) { return null; }
    }
    public partial interface ITag
    {
        dynamic Name { get; set; }
        dynamic ArchiveValueType { get; set; }
        dynamic TagType { get; set; }
        dynamic Uid { get; set; }
        dynamic ClientId { get; set; }
    }
    public partial class PhApi
    {
        public static dynamic Initialize(params object[] args) { return null; }
        public static dynamic CreateSession(params object[] args) { return null; }
    }
}
namespace Siemens.ProcessHistorian.Api.v4
{
    public partial class PreferredLanguageResolver
    {
        public dynamic ResolveText(params object[] args) { return null; }
    }
    public partial interface IDataSourceDescriptor
    {
        dynamic DataSourceSystemName { get; set; }
        dynamic DataSourceSystemClientId { get; set; }
        dynamic DataSourceNodeClientId { get; set; }
    }
    public partial interface IConfigurationDataContext
    {
        dynamic TagRepository { get; set; }
    }
}
