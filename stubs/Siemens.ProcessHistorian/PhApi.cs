// Stand-in for the historian server API (Common.Data, Siemens.ProcessHistorian.Api.v4): one historian in this process, with data
// sources and tags given by the caller; sessions connect to it, list its data sources and query the tags of its data storage.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.ProcessHistorian.Api.v4;

namespace Common.Data
{
    public partial class ClientId : IEquatable<ClientId>
    {
        private readonly string m_Hex;
        private ClientId(string hex) { m_Hex = hex.ToUpperInvariant(); }
        public static ClientId FromHexString(string hex) { return new ClientId(hex ?? string.Empty); }
        public bool Equals(ClientId other) { return !ReferenceEquals(other, null) && other.m_Hex == m_Hex; }
        public override bool Equals(object o) { return Equals(o as ClientId); }
        public override int GetHashCode() { return m_Hex.GetHashCode(); }
        public static bool operator ==(ClientId a, ClientId b) { return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b)); }
        public static bool operator !=(ClientId a, ClientId b) { return !(a == b); }
        public override string ToString() { return m_Hex; }
    }


    public partial interface ISession : IDisposable
    {
        bool Connect(int timeout);
        SessionConnectionState ConnectionState { get; }
        IDataStorage GetDataStorage(string name);
        IEnumerable<IDataSourceDescriptor> QueryDataSources();
    }

    public partial interface IDataStorage
    {
        IConfigurationDataContext CreateConfigurationDataContext();
    }

    public partial interface IHmiLoggingTag { }
}

namespace Siemens.ProcessHistorian.Api.v4
{
    using Common.Data;

    public partial interface ILocalizedText
    {
        string GetText(string language);
    }

    public partial interface IPreferredLanguageResolver
    {
        string ResolveText(ILocalizedText text);
    }

    public partial class PreferredLanguageResolver : IPreferredLanguageResolver
    {
        private readonly List<string> m_Languages = new List<string>();
        public void AddLanguage(string language) { m_Languages.Add(language); }
        public string ResolveText(ILocalizedText text)
        {
            return m_Languages.Select(text.GetText).FirstOrDefault(t => t != null) ?? text.GetText(null);
        }
    }

    public partial interface ITag
    {
        ILocalizedText Name { get; }
        object ArchiveValueType { get; }
        object TagType { get; }
        Guid Uid { get; }
        ClientId ClientId { get; }
    }

    public partial interface IDataSourceDescriptor
    {
        MultiLanguageText DataSourceSystemName { get; }
        ClientId DataSourceSystemClientId { get; }
        ClientId DataSourceNodeClientId { get; }
    }

    public partial interface IConfigurationDataContext : IDisposable
    {
        TagRepository TagRepository { get; }
    }

    /// <summary>A text per language id (0 is the neutral text).</summary>
    public sealed class MultiLanguageText : ILocalizedText
    {
        private readonly Dictionary<int, string> m_Texts = new Dictionary<int, string>();
        public MultiLanguageText(string neutral) { m_Texts[0] = neutral; }
        public TextValue GetTextValue(int lcid) { string t; return m_Texts.TryGetValue(lcid, out t) ? new TextValue(t) : null; }
        public string GetText(string language) { return m_Texts[0]; }
        public sealed class TextValue
        {
            public TextValue(string text) { Text = text; }
            public string Text { get; private set; }
        }
    }

    public sealed class TagRepository
    {
        private readonly IEnumerable<ITag> m_Tags;
        internal TagRepository(IEnumerable<ITag> tags) { m_Tags = tags; }
        public IEnumerable<ITag> Query() { return m_Tags; }
    }

    /// <summary>The historian of this machine: its data sources (system and node ids) and its tags.</summary>
    public static partial class PhApi
    {
        internal sealed class Source : IDataSourceDescriptor
        {
            public MultiLanguageText DataSourceSystemName { get; set; }
            public ClientId DataSourceSystemClientId { get; set; }
            public ClientId DataSourceNodeClientId { get; set; }
        }

        internal sealed class Tag : ITag
        {
            public ILocalizedText Name { get; set; }
            public object ArchiveValueType { get; set; }
            public object TagType { get; set; }
            public Guid Uid { get; set; }
            public ClientId ClientId { get; set; }
        }

        private static readonly List<Source> s_Sources = new List<Source>();
        private static readonly List<Tag> s_Tags = new List<Tag>();
        public static bool Initialized { get; private set; }

        public static void Initialize() { Initialized = true; }

        public static void AddDataSource(string name, string dssHex, string dsnHex)
        {
            s_Sources.Add(new Source { DataSourceSystemName = new MultiLanguageText(name), DataSourceSystemClientId = ClientId.FromHexString(dssHex), DataSourceNodeClientId = ClientId.FromHexString(dsnHex) });
        }

        public static void AddTag(string name, string valueType, string tagType)
        {
            s_Tags.Add(new Tag { Name = new MultiLanguageText(name), ArchiveValueType = valueType, TagType = tagType, Uid = Guid.NewGuid(), ClientId = ClientId.FromHexString(Guid.NewGuid().ToString("N")) });
        }

        public static ISession CreateSession(ClientId dss, ClientId dsn, string dataSourceName)
        {
            if (!Initialized) throw new InvalidOperationException("The historian API is not initialized.");
            return new Session(dss, dsn);
        }

        private sealed class Session : ISession, IDataStorage, IConfigurationDataContext
        {
            private readonly ClientId m_Dss, m_Dsn;
            public Session(ClientId dss, ClientId dsn) { m_Dss = dss; m_Dsn = dsn; }
            public SessionConnectionState ConnectionState { get; private set; }
            public bool Connect(int timeout)
            {
                bool known = s_Sources.Any(s => s.DataSourceSystemClientId == m_Dss && s.DataSourceNodeClientId == m_Dsn);
                ConnectionState = known ? SessionConnectionState.Connected : SessionConnectionState.Disconnected;
                return known;
            }
            public IDataStorage GetDataStorage(string name) { return this; }
            public IEnumerable<IDataSourceDescriptor> QueryDataSources() { return s_Sources.ToArray(); }
            public IConfigurationDataContext CreateConfigurationDataContext() { return this; }
            public TagRepository TagRepository { get { return new TagRepository(s_Tags.ToArray()); } }
            public void Dispose() { ConnectionState = SessionConnectionState.Disconnected; }
        }
    }
}
