// Stand-in for the engineering host framework (Siemens.Automation.ObjectFrame): only the members the parts call.
namespace Siemens.Automation.ObjectFrame
{
    public partial class CoreObject
    {
        /// <summary>The relation of an object to the library type version it is an instance of is the library type's.</summary>
        static CoreObject() { IsInstanceOf = global::Siemens.Automation.DomainModel.LibraryTypeData.IsInstanceOf; }

        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId VisiblePartInverse = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1001);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId IsDerivedFrom = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(2013);
        public static readonly global::Siemens.Automation.ObjectFrame.Meta.RelationId DerivesTo = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1002);
        /// <summary>The relation of an object to the objects made below it.</summary>
        public static dynamic Children { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1021);
        public static string Parent { get; set; }
        /// <summary>The relation of an object to the controller target it belongs to.</summary>
        public static dynamic Target { get; set; } = new global::Siemens.Automation.ObjectFrame.Meta.RelationId(1020);
    }

    public partial class CoreTextAttribute
    {
        /// <summary>The cultures the text holds a value for (the host's texts live in its project; this stand-in holds none).</summary>
        public global::System.Globalization.CultureInfo[] GetAllCultures() { return new global::System.Globalization.CultureInfo[0]; }
        private global::Siemens.Automation.ObjectFrame.ICoreObject m_Category;
        /// <summary>The text category (comment category) the text uses, null when it uses none.</summary>
        public global::Siemens.Automation.ObjectFrame.ICoreObject GetCategory(global::Siemens.Automation.ObjectFrame.ICoreObject owner) { return m_Category; }
        public void UseCategory(object category) { m_Category = (global::Siemens.Automation.ObjectFrame.ICoreObject)category; }
    }

    public partial interface IAttributeSet
    {
        dynamic OriginalLibrary { get; set; }
        dynamic TemplateParameter { get; set; }
        dynamic LibParameter { get; set; }
        bool Default { get; set; }
        dynamic MajorVersion { get; set; }
        dynamic MinorVersion { get; set; }
        dynamic SubminorVersion { get; set; }
        dynamic Version { get; set; }
        dynamic BlockType { get; set; }
        dynamic VersionId { get; set; }
        dynamic TypeObjectId { get; set; }
        string OriginalPartName { get; set; }
        int Number { get; set; }
        dynamic CoreObject { get; set; }
    }

    public partial interface ICoreAttributes
    {
        string Subtype { get; set; }
        bool IsDeleting { get; set; }
        bool IsDeleted { get; set; }
        object DerivedFrom { get; set; }
        string Password { get; set; }
        bool IsShell { get; set; }
        dynamic Comment { get; set; }
    }

    public partial interface ICoreContext
    {
        dynamic CopyObjects(object arg0, global::Siemens.Automation.ObjectFrame.ICoreObject parent);
        dynamic RootObjects { get; set; }
        dynamic EnvironmentRootObject { get; set; }
        global::Siemens.Automation.ObjectFrame.Meta.IMetaInfo Meta { get; }
        global::System.Guid Id { get; set; }
        void PrepareQuery(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression iecplInstructionDataQuery);
        dynamic Persistence { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetCoreObjectCollection(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression queryByName);
        global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression CreateQuery(string queryContext);
        global::Siemens.Automation.CoreServices.Filter.IQueryEnumerator GetQueryEnumerator(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression queryByVersionIdAndName);
        global::Siemens.Automation.ObjectFrame.ICoreObject LookupInstance(global::Siemens.Automation.ObjectFrame.ObjectId objectId);
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetCoreObjectCollection(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression query, dynamic none);
        dynamic CreateInstance(global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo sourceType, global::Siemens.Automation.ObjectFrame.ICoreObject parent, global::Siemens.Automation.DomainModel.CreateParams crP);
        dynamic EnvironmentType { get; set; }
        bool IsReadOnly { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject[] CopyObjects(object cpm);
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetCoreObjectCollection(global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression calleeExpression, global::Siemens.Automation.ObjectFrame.ICoreObject[] arg1, dynamic none);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateAllTargets();
        void MoveObjects(global::Siemens.Automation.ObjectFrame.ICoreObject[] arg0, global::Siemens.Automation.ObjectFrame.ICoreObject validParentFolder);
    }

    public partial interface ICoreObject
    {
        bool IsTypeOf(object instructionProfileData);
        bool IsDeleted { get; set; }
        global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo GetObjectType();
        global::Siemens.Automation.Basics.IWorkingContext GetWorkingContext();
        global::Siemens.Automation.ObjectFrame.ICoreObject GetTarget();
        global::Siemens.Automation.ObjectFrame.ICoreContext Context { get; set; }
        T TryGetBlockBL<T>();
        T GetCommonService<T>();
        T GetAttributeSet<T>();
        T GetAttributeSet<T>(bool throwIfMissing);
        dynamic GetTargetInfo();
        T GetExpandoAttribute<T>(string arg0);
        dynamic GetFirstLinkedObject(object derivesTo);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateLinkedObjects(global::Siemens.Automation.ObjectFrame.Meta.RelationId visibleParts);
        dynamic SelectBlocks(string arg0, string arg1, string arg2);
        dynamic RunQuery(object query);
        bool IsTransient { get; set; }
        global::Siemens.Automation.ObjectFrame.ObjectId Id { get; }
        global::Siemens.Automation.ObjectFrame.ICoreObject FindByName(global::Siemens.Automation.ObjectFrame.Meta.RelationId visibleParts, string partName);
        global::Siemens.Automation.ObjectFrame.ICoreAttributes GetCoreAttributes();
        void Delete();
        T TryGetAttributeSet<T>();
        dynamic GetUserRootPart();
        dynamic GetLibraryRootPart();
        void AddLink(object currentLibraryInterface, dynamic copy);
        bool IsExactTypeOf(object typeId);
        global::System.Collections.Generic.IEnumerable<global::Siemens.Automation.ObjectFrame.ICoreObject> EnumerateLinkedObjects(object derivesTo, bool arg1);
        string GetName();
        void RemoveLink(dynamic usedParts, global::Siemens.Automation.ObjectFrame.ICoreObject copy);
        void SetExpandoAttribute(string arg0, object hashValueBase16Encoded);
        global::Siemens.Automation.ObjectFrame.ICoreObject CopyObject(global::Siemens.Automation.ObjectFrame.ICoreObject visibleLibraryPart);
        dynamic DlcLocater();
        object GetAttributeSet(object curAttrSet, object genericInterfaceMode, object genericAccessMode);
        bool IsTRef { get; set; }
        string GetSystemBlockFolderName();
        bool IsOnlineObject();
        bool IsCardReaderTarget();
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetLinkedObjects(global::Siemens.Automation.ObjectFrame.Meta.RelationId relation);
        global::Siemens.Automation.ObjectFrame.ICorePersistence Persistence { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject GetLinkedObject(object relation);
        dynamic RetrieveImplementations(object arg0, object arg1, object arg2);
        bool IsDeleting { get; set; }
        global::Siemens.Automation.ObjectFrame.IAttributeSet GetAttributeSet(global::System.Type iExpandoInformationData);
        void SetBusinessLogic(int serviceCookie, object arg1);
        void SetFlushFlag(int serviceCookie);
        global::Siemens.Automation.ObjectFrame.ICoreObject GetParent();
        dynamic GetBlockType();
        void SetName(string name);
        dynamic GetBlockInterfaceInternal();
        global::Siemens.Automation.Basics.DataBinding.IPropertyAdapter TryGetPropertyAdapter(string arg0);
        string GetLibraryPartDisplayName();
        dynamic GetRid();
        dynamic GetProgramBlocksFolder();
        global::Siemens.Automation.ObjectFrame.ICoreObject GetPartContainer();
        global::Siemens.Automation.ObjectFrame.ICoreObject GetEnvironment();
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection TryGetLinkedObjects(object inverseTarget, global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo[] filterForLinkedObjects, object linkInverseIsEquallyValidCheck);
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection TryGetLinkedObjects(object typeObjectToVersionObject, object excludeDependencies);
        object GetBlockBL();
        dynamic GetAttributeSet(bool arg0);
        dynamic GetPlcDataTypesFolder();
        bool IsLibElement();
        bool HasLinks(object sources);
        bool IsIECPLDisabled();
        bool IsInLibrary();
        bool HasMakeLevel(object externalInternalChanged);
        dynamic GetMakeLevel();
        T GetIECPLExpandoData<T>(string arg0, bool arg1);
        object GetBusinessLogicBlock();
        object TryGetAttributeSet(global::System.Type iGeneralBlockSourceData);
        bool IsValidObject();
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetLinkedObjects(dynamic children, global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo tagType, global::Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags lazyLoad);
        global::Siemens.Automation.ObjectFrame.ICoreObjectCollection GetLinkedObjects(global::Siemens.Automation.ObjectFrame.Meta.RelationId relation, global::Siemens.Automation.ObjectFrame.Meta.IObjectTypeInfo[] types, global::Siemens.Automation.ObjectFrame.GetLinkedObjectsFlags flags);
        bool IsCodeBlockData();
        dynamic GetIECPLExpandoData();
    }

    public static partial class IecplCoreObjectExtensions
    {
        /// <summary>The object's business logic as the PLC languages see it (null: none, or no object).</summary>
        public static dynamic GetIECPLObject(this ICoreObject coreObject) { return coreObject == null ? null : ((Private.StandInCoreObject)Private.StandInProxy.TargetOf(coreObject)).GetIECPLObject(); }
    }

    public partial interface ICoreObjectCollection : System.IDisposable
    {
        int Count { get; set; }
        dynamic this[int i] { get; set; }
        global::Siemens.Automation.ObjectFrame.ICoreObject[] ToArray();
        void Insert(int arg0, global::Siemens.Automation.ObjectFrame.ICoreObject projSysLibElement);
        void Remove(global::Siemens.Automation.ObjectFrame.ICoreObject environment);
    }

    public partial interface ICorePersistence
    {
        global::Siemens.Automation.ObjectFrame.ICoreContext LibraryContext { get; set; }
        global::Siemens.Automation.ObjectFrame.Filter.IQueryExpression CreateQuery(string queryStr);
        dynamic ProjectContext { get; set; }
        bool IsProjectConversionActive { get; set; }
        dynamic RootObjects { get; set; }
        bool IsOpen { get; set; }
        global::Siemens.Automation.ObjectFrame.Meta.IPersistenceMetaInfo Meta { get; set; }
        dynamic CreateObjectQuery(object resultExpression, object iterator, object arg2, object arg3);
        dynamic ProjectPath { get; set; }
    }

    public partial class ObjectId
    {
        public static dynamic Null { get; set; }
    }

}
