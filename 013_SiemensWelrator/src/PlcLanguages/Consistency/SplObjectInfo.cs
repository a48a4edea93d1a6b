/*
 * Wraps one core object and exposes the facts the consistency checks ask of it. The type category
 * and environment are computed in the constructor, so building an instance for an object with an
 * unsupported category throws ConsistencyException. The compatibility version is fetched on demand
 * through the feature set provider. GetService supplies user library version information only for
 * user types.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.BusinessLogic;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.Lang.Model.Libraries;
using JetBrains.Annotations;
using System;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    public class SplObjectInfo : ISplObjectInfo, IServiceProvider
    {
        private readonly ICoreObject m_CoreObj;
        private Version m_CompatibilityVersion;
        private readonly Category m_TypeCategory;
        private readonly ICoreObject m_Environment;

        public SplObjectInfo(ICoreObject coreObj)
        {
            m_CoreObj = coreObj;
            m_TypeCategory = GetTypeCategory();
            m_Environment = coreObj.GetEnvironment();
        }

        public static bool IsUsertypeElement(ICoreObject coreObj)
        {
            return coreObj.IsTypeOf(UserTypeDataByCopyVersionObject.FullName) 
                || coreObj.IsTypeOf(CodeBlockDataByCopyVersionObject.FullName);
        }

        ICoreObject ISplObjectInfo.CoreObj
        {
            get { return m_CoreObj; }
        }

        public IIECPLObject IECPLObject
        {
            // Fetched again on each read; the as-cast gives null when the business logic is not an
            // IIECPLObject. The cast to IBusinessLogicConnector throws for objects that do not
            // implement it.
            get { return ((IBusinessLogicConnector)m_CoreObj).GetBusinessLogic("PlcLanguages.BlockLogic.BlockService") as IIECPLObject; }
        }

        Version ISplObjectInfo.CompatibilityVersion
        {
            // Passed to LazyValue with the backing field by reference; GetCompatibilityVersion
            // supplies the value.
            get { return LazyValue.Get(ref m_CompatibilityVersion, GetCompatibilityVersion); }
        }

        Category ISplObjectInfo.TypeCategory
        {
            get { return m_TypeCategory; }
        }

        ICoreObject ISplObjectInfo.Environment
        {
            get { return m_Environment; }
        }

        [NotNull]
        private Version GetCompatibilityVersion()
        {
            return m_CoreObj.LoadDlc<IFeatureSetProvider>("PlcLanguages.BlockLogic.FeatureSetProvider")
                .GetFeatureSet<IProjectCompatibilityFeatureSet>().ProjectVersion();
        }

        /// <exception cref="ConsistencyException">Thrown in case of an unsupported type category</exception>
        [NotNull]
        private Category GetTypeCategory()
        {
            try
            {
                return InternalUtilities.GetTypeCategory(m_CoreObj, false);
            }
            catch (InvalidOperationException  ex)
            {
                // Converts the utility's InvalidOperationException into ConsistencyException,
                // keeping its message.
                throw new ConsistencyException(ex.Message);
            }
        }

        public object GetService(Type serviceType)
        {
            // Returns a new UserLibraryTypeVersionInfo on every call, and only when both
            // conditions hold; any other request yields null.
            if(m_TypeCategory == Category.Usertype && serviceType == typeof(IUserLibraryTypeVersionInfo))
                return new UserLibraryTypeVersionInfo(m_CoreObj);
            
            return null;
        }
    }
}
