using System;
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Lang.PlcLibrary.DOLExternal;
using Siemens.Welrator.Lang.Types.DOLExternal.TypeSystem;
using Siemens.Welrator.Lang.SwTarget.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic;

namespace Siemens.Welrator.Lang.PlcLibrary.DAC
{
    /// <summary>
    /// This interface defines the access to the plc library. This includes methods for lookup and
    /// reading of library elements. 
    /// </summary>
    internal interface IPlcLibDataAccess
    {
        /// <summary>
        /// Looks up a library element by version and concrete-part criteria; isSupported filters
        /// candidate versions, and onlyInLibrary restricts the search to the library.
        /// </summary>
        IPlcLibElement Retrieve(PlcLibElementVersionId versionId, LookupCriteria concretePartCriteria, Func<PlcLibElementVersionId, bool> isSupported, bool onlyInLibrary);

        /// <summary>
        /// obTypeFromParser tells whether obType came from parsing rather than from the criteria.
        /// </summary>
        IPlcLibElement RetrieveOB(LookupOrganizationBlock criteria, IOBType obType, bool obTypeFromParser);
        List<IIECPLObject> RetrieveLibElements(LookupByClassicHeader criteria);


        /// <summary>
        /// Looks up a type by name below the plc library, only.
        /// </summary>
        /// <param name="typeName">The name of the type to look up.</param>
        /// <returns>found type.</returns>
        IIECPLObject LookupBelowPlc(string typeName);

        /// <summary>
        /// Looks up a type by versiondId and a concrepPart criteria being only plc specific.
        /// </summary>
        /// <returns>matching part</returns>
        IIECPLObject LookupBelowPlc(PlcLibElementVersionId versionId, LookupCriteria concretePartCriteria);

        /// <summary>
        /// A block class and number can match several elements, so a collection is returned.
        /// </summary>
        ICollection<IIECPLObject> LookupBelowPlcByAddress(BlockClass bt, int number);

        /// <summary>
        /// The criteria is optional; when omitted, no concrete-part criteria is applied.
        /// </summary>
        IPlcLibElement CreateFrom(IIECPLObject libElement, LookupCriteria concretePartCriteria = null);

        IPlcLibElement CreateCopyableFrom(IIECPLObject libElement, LookupCriteria concretePartCriteria = null);

        /// <param name="criteria">Criteria for LibObject</param>
        IPlcLibElement CreateCopyableFrom(LookupByLibObject criteria);

        /// <summary>
        /// Fills type lookup cache with the contents of the plc. 
        /// (Has to be called separately after is plc attached.)
        /// </summary>
        void FillLookupCacheFromPLC();

        /// <summary>
        /// Clears the library element cache.
        /// </summary>
        void ClearLookupCache();

        /// <summary>
        /// Returns if current cache is empty.
        /// </summary>
        bool IsCacheEmpty { get; }

        /// <summary>
        /// Caches an instruction proxy under its version id so later retrievals of that version can
        /// reuse it.
        /// </summary>
        void CacheProxy(PlcLibElementVersionId versionId,ICoreObject instructionProxy);
        void CacheLibElement(PlcLibElementVersionId versionGuid, IIECPLObject part);

        /// <summary>
        /// The returned handle must be disposed to release the lock; disallowCopyToPlc is fixed for
        /// the lock's lifetime.
        /// </summary>
        IDisposable LockLibElementCache(bool disallowCopyToPlc);
    }
}
