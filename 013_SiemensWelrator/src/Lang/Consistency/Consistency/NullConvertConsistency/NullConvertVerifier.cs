/*
 * Reports, after an upgrade, objects that still belong to types from the old model namespace. The
 * verifier walks every object type in the installed meta packages, keeps concrete types whose
 * namespace starts with the old prefix, queries persistence for their instances and hands
 * non-empty results to the logger. It then flushes once. The logger groups object ids per type and
 * writes one line per type, with the ids sorted. The DLC class builds a verifier from the
 * CoreFrame's installed meta and a logger over the given writer.
 */
using System.Collections.Generic;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Lang.Upgrade.ModelUpgrade;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;

namespace Siemens.Welrator.Lang.Consistency.Consistency.NullConvertConsistency
{
    internal class Logger : ILogger
    {
        private readonly ILogWriter m_Writer;
        /// <summary>
        /// Each object type maps to a set of ids, so an object added twice is reported only once.
        /// </summary>
        private readonly IDictionary<IObjectTypeInfo, HashSet<ObjectId>> m_LoggedObjects = new Dictionary<IObjectTypeInfo, HashSet<ObjectId>>();

        public Logger(ILogWriter writer)
        {
            m_Writer = writer;
        }

        public void Add(IList<ICoreObject> coreObjectsToLog)
        {
            foreach (var coreObject in coreObjectsToLog)
            {
                var objectType = coreObject.GetObjectType();
                HashSet<ObjectId> idSet;

                // The set for a type is created the first time that type is seen, and later
                // batches of the same type add to it.
                if (!m_LoggedObjects.TryGetValue(objectType, out idSet))
                {
                    m_LoggedObjects[objectType] = idSet = new HashSet<ObjectId>();
                }

                idSet.Add(coreObject.Id);
            }
        }

        /// <summary>
        /// Flush leaves the map intact, so a second call writes the same lines again together with
        /// any ids added since.
        /// </summary>
        public void Flush()
        {
            foreach (var typeNameToInstances in m_LoggedObjects)
            {
                // The set is copied to a list and sorted so the ids appear in a stable order in
                // the output.
                var ids = new List<ObjectId>(typeNameToInstances.Value);
                ids.Sort();

                var leakedInstanceCount = ids.Count;
                // Empty sets write nothing. A single id gets the singular wording, and more ids
                // get the count plus a comma-separated list, e.g. three ids give "There were 3 X
                // instances left after the upgrade. (a, b, c)".
                if (leakedInstanceCount == 0)
                {
                    continue;
                }
                else if (leakedInstanceCount == 1)
                {
                    m_Writer.WriteLine($"There was one {typeNameToInstances.Key.Name} instances left after the upgrade. ({ids[0].ToString()})");
                }
                else
                {
                    m_Writer.WriteLine($"There were {ids.Count} {typeNameToInstances.Key.Name} instances left after the upgrade. ({string.Join(", ", System.Linq.Enumerable.Select(ids, id => id.ToString()))})");

                }
            }
        }
    }

    internal class NullConvertVerifier : INullConvertVerifier
    {
        private const string OLD_NAMESPACE = "Siemens.Welrator.PlcLanguages.Model";
        private readonly IMetaInfo m_MetaInfo;
        private readonly ILogger m_Logger;

        public NullConvertVerifier(IMetaInfo metaInfo, ILogger logger)
        {
            m_MetaInfo = metaInfo;
            m_Logger = logger;
        }

        public void LogOldObjectInstances(ICorePersistence persistence)
        {
            foreach (IPackageInfo package in m_MetaInfo.Packages)
            {
                // Query object instance from this package
                foreach (IObjectTypeInfo instanceType in package.ObjectTypes)
                {
                    // A plain prefix match, so sub-namespaces of the old model and any namespace
                    // merely starting with the same text also count.
                    if (!instanceType.Namespace.StartsWith(OLD_NAMESPACE))
                    {
                        continue; // Only care about obsolete objects
                    }
                    if (instanceType.IsAbstract)
                    {
                        continue; // Only interested in concrete classes
                    }

                    IList<ICoreObject> instances = FindInstances(persistence, instanceType.FullName);
                    if (instances.Count > 0)
                    {
                        m_Logger.Add(instances);
                    }
                }
            }

            // Flushing happens once, after all packages have been scanned, so each type produces a
            // single combined line.
            m_Logger.Flush();
        }

        private static IList<ICoreObject> FindInstances(ICorePersistence persistence, string fullName)
        {
            // The query selects every stored object of the given concrete type name.
            var queryString = 
            $@"
                OPTION TREFS 
                USING Siemens.Automation.ObjectFrame 
                SELECT splObject.OBJECTS 
                FROM {fullName} splObject";

            IQueryExpression query = persistence.CreateQuery(queryString);
            var results = new List<ICoreObject>();
            // The collection is disposed when the block ends, so its objects are first copied into
            // a separate list that is returned.
            using (var coreObjectCollection = persistence.LibraryContext.GetCoreObjectCollection(query, CollectionFlag.None))
            {
                results.AddRange(coreObjectCollection.ToArray());
            }
            return results;
        }
    }

    public class NullConvertVerifierDlc : DlcBase, INullConvertVerifierFactory
    {
        private IMetaInfo MetaInfo
        {
            get
            {
                // The CoreFrame is loaded through the DLC manager on every access of this
                // property.
                var coreFrame = (ICoreFrame) WorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.CoreFrame");
                return coreFrame.InstalledMeta;
            }
        }

        public INullConvertVerifier CreateNullConvertVerifier(ILogWriter writer)
        {
            return new NullConvertVerifier(MetaInfo, new Logger(writer));
        }
    }
}
