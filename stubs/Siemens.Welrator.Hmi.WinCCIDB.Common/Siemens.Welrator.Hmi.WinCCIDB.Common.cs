// Stand-in (see the project file) for the outside types of this namespace that part 012 uses: only the members it calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{

    public partial class OPCXML_DataAccess { }
    public partial class ReplyBase { }
    public partial class ServerStatus { }
    public partial class BrowseElement { }
    public partial class OPCError { }
    public partial class OpcUaDataAccessClientAPI { }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class OpcUaDataAccessClientAPI
    {
        public event Opc.Ua.Client.KeepAliveEventHandler KeepAliveNotification;
        public event Opc.Ua.CertificateValidationEventHandler CertificateValidationNotification;
    }
}

namespace Siemens.Welrator.Hmi.WinCCIDB.Common
{
    public partial class BrowseElement
    {
        public string Name { get; set; }
        public string ItemName { get; set; }
        public string ItemPath { get; set; }
        public bool HasChildren { get; set; }
        public bool IsItem { get; set; }
        public ItemProperty[] Properties { get; set; }
    }

    public partial class ItemProperty
    {
        public System.Xml.XmlQualifiedName Name { get; set; }
        public object Value { get; set; }
    }
}
