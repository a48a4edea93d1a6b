// Stand-in (plain) members of Common.Data that part 012 calls, generated from its build errors.
using System;

namespace Common.Data
{
    public partial class ClientId
    {
        public static dynamic FromHexString(params object[] args) { return null; }
    }
    public partial interface ISession
    {
        dynamic QueryDataSources(params object[] args);
        dynamic Dispose(params object[] args);
        dynamic Connect(params object[] args);
        dynamic ConnectionState { get; set; }
        dynamic GetDataStorage(params object[] args);
    }
    public partial interface IDataStorage
    {
        dynamic CreateConfigurationDataContext(params object[] args);
    }
}
