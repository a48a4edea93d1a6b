/*
 * Wraps one library version object and reads, once at construction, its version text, whether it
 * is the newest finalized version of its type, the parent type's name and its library state. The
 * constructor steps from the given object to the object returned by GetEnvironment and passes that
 * object to each helper. The type name and the list of sibling versions both come from that
 * object's parent. The properties are computed once and never recomputed.
 */
using Siemens.Automation.CommonServices.Library.Model;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.Model;
using Siemens.Welrator.Lang.Model.Libraries;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using System.Collections;

namespace Siemens.Welrator.PlcLanguages.Consistency
{
    internal class UserLibraryTypeVersionInfo : IUserLibraryTypeVersionInfo
    {
        private ICoreObject m_VersionInfoObject;
        private ICoreObject m_UserLibraryType;

        public string ObjectVersion { get; }
        public bool IsLatestVersion { get; }
        public string LibraryTypeName { get; }
        public CoreLibObjectState ObjectState { get; }

        #region public and base methods and properties

        /// <summary>
        /// m_UserLibraryType must be assigned before the helper calls below, since each of them
        /// reads it.
        /// </summary>
        public UserLibraryTypeVersionInfo(ICoreObject versionInfoObject)
        {
            m_VersionInfoObject = versionInfoObject;
            m_UserLibraryType = m_VersionInfoObject.GetEnvironment();
            ObjectVersion = GetUserTypeVersion(m_UserLibraryType);
            IsLatestVersion = CheckIsLatestVersion(m_UserLibraryType);
            LibraryTypeName = m_UserLibraryType.GetParent().GetName();
            ObjectState = GetObjectState(m_UserLibraryType);
        }

        /// <summary>
        /// Builds the text from Major, Minor and Build only, so version 1.2.3 yields "V 1.2.3". It
        /// returns null when the object has no IVersionInfo set.
        /// </summary>
        public static string GetUserTypeVersion(ICoreObject coreObj)
        {
            var versionInfo = coreObj.TryGetAttributeSet<IVersionInfo>();

            if (versionInfo != null)
            {
                return $"V {versionInfo.Version.Major}.{versionInfo.Version.Minor}.{versionInfo.Version.Build}";
            }

            return null;
        }

        #endregion public and base methods and properties

        #region private methods

        /// <summary>
        /// Returns false when the parent is neither of the two by-copy type objects. Otherwise it
        /// returns false only if some other final version has a later FinalizationTime.
        /// </summary>
        private bool CheckIsLatestVersion(ICoreObject environment)
        {
            var typeObject = environment.GetParent();
            ICoreObjectCollection objCollection = null;
            if (typeObject.IsTypeOf(typeof(CodeBlockDataByCopyTypeObject)))
            {
                objCollection = typeObject.TryGetLinkedObjects(CodeBlockDataByCopyTypeObject.TypeObjectToVersionObject, GetLinkedObjectsFlags.ExcludeDependencies);
            }
            else if (typeObject.IsTypeOf(typeof(UserTypeDataByCopyTypeObject)))
            {
                objCollection = typeObject.TryGetLinkedObjects(UserTypeDataByCopyTypeObject.TypeObjectToVersionObject, GetLinkedObjectsFlags.ExcludeDependencies);
            }

            if (objCollection != null)
            {
                // Drops the current version so it is not compared with itself.
                objCollection.Remove(environment);
                var currentVersionInfo = environment.TryGetAttributeSet<IVersionInfo>();
                foreach (ICoreObject version in (IEnumerable)objCollection)
                {
                    var versionObjBody = version.TryGetAttributeSet<ICoreLibObjectAttributes>();
                    // Only Final versions are compared. With the current version finalized at T1
                    // and another at T2 > T1, the result is false. Equal times keep it true.
                    if (versionObjBody != null && versionObjBody.State == CoreLibObjectState.Final)
                    {
                        var finalVersionInfo = version.TryGetAttributeSet<IVersionInfo>();
                        if (currentVersionInfo.FinalizationTime < finalVersionInfo.FinalizationTime)
                        {
                            return false;
                        }
                    }
                }

                return true;
            }
            return false;
        }

        /// <summary>
        /// The state is read from the environment's ICoreLibObjectAttributes set.
        /// </summary>
        private static CoreLibObjectState GetObjectState(ICoreObject environment)
        {
            var versionObjBody = environment.TryGetAttributeSet<ICoreLibObjectAttributes>();

            return versionObjBody.State;
        }

        #endregion private methods
    }
}
