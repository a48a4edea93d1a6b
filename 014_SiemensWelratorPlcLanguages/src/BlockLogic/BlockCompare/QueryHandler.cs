// Part 014: the query handler the matchers and the tag table comparer run their queries of a container with.
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.Utilities;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    /// <summary>Queries the objects below one container (a PLC, library, unit or tag table).</summary>
    public sealed class QueryHandler : IDisposable
    {
        private readonly ICoreObject m_Container;

        public QueryHandler(ICoreObject container, IIecplFacade iecplFacade)
        {
            m_Container = container;
        }

        /// <summary>The objects of a container: its children and, through its folders (and their folders), theirs.</summary>
        public IEnumerable<ICoreObject> Query(ICoreObject container)
        {
            var objects = new List<ICoreObject>();
            foreach (ICoreObject child in Children(container))
            {
                objects.Add(child);
                if (child.IsTypeOf(typeof(FolderData)))
                    objects.AddRange(Query(child));
            }
            return objects;
        }

        /// <summary>All objects below the container of the query's object type (tags; tags and constants), in the order they stand.</summary>
        public IEnumerable<ICoreObject> ExecuteQuery(QueryParams parameters)
        {
            var type = (QueryObjectType)parameters.ObjectType;
            return Descendants(m_Container).Where(o => IsTag(o) || (type == QueryObjectType.TagObject && o.GetObjectType().FullName.StartsWith(WelratorConstantTagData.FullName))).ToList();
        }

        public void Dispose()
        {
        }

        private static bool IsTag(ICoreObject coreObject)
        {
            return coreObject.GetObjectType().FullName.StartsWith(EAMTZTagData.FullName);
        }

        private static IEnumerable<ICoreObject> Children(ICoreObject container)
        {
            return (container?.GetChildren() as IEnumerable<ICoreObject>) ?? Enumerable.Empty<ICoreObject>();
        }

        private static IEnumerable<ICoreObject> Descendants(ICoreObject container)
        {
            return Children(container).SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }
    }
}
