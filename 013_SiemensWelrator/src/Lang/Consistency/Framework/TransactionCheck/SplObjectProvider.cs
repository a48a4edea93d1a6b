using System.Collections.Generic;
using JetBrains.Annotations;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.Lang.Consistency.Framework.TransactionCheck
{
    /// <summary>
    /// Enumerates all project core objects whose implementing type lives in a module under the
    /// Siemens.Welrator.Lang scope.
    /// </summary>
    internal class SplObjectProvider : ISplObjectProvider
    {
        private readonly ICorePersistence m_CorePersistence;

        public SplObjectProvider([NotNull] ICorePersistence corePersistence)
        {
            if (corePersistence == null)
            {
                throw new System.ArgumentNullException(nameof(corePersistence));
            }

            m_CorePersistence = corePersistence;
        }

        public IEnumerable<ICoreObject> GetAllSplObjects()
        {
            // Basically  m_CorePersistence.GetCoreObject(Siemens.Automation.ObjectFrame.CoreObject.All, ...) 
            // could be used but since it is not available in the shell interface nor in the
            // IPersistenceOperation interface we construct an equivalent query

            IObjectType rootType = m_CorePersistence.Meta.GetObjectType("Siemens.Automation.ObjectFrame.CoreObject");

            // Queries from the root core object type so every derived object type is included; the
            // module filter below narrows it.
            TypeIterator iterator = new TypeIterator(rootType, true, false);
            ObjectReferenceExpression resultExpression = new ObjectReferenceExpression(iterator);

            var queryExpression = m_CorePersistence.CreateObjectQuery(resultExpression, iterator, null, null);

            // The collection is disposed only when enumeration finishes or the caller disposes the
            // iterator, so callers stopping early still release it.
            using (var coreObjects = m_CorePersistence.ProjectContext.GetCoreObjectCollection(queryExpression, CollectionFlag.Empty, true))
            {
                foreach (ICoreObject coreObject in coreObjects)
                {
                    if (coreObject.GetType().Module.ScopeName.StartsWith("Siemens.Welrator.Lang"))
                    {
                        yield return coreObject;
                    }
                }
            }
        }
    }
}
