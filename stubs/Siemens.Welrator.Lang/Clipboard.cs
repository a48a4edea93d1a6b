// Stand-in (part 014 sync): the host's clipboard as the compare sync copies with it: the source site puts objects on the
// clipboard, the destination site pastes them into a container (a copy of each object with its values and children; an
// object of the same name and type there is overwritten). Kept beside the copy interfaces it serves (this stub project).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Private;
using Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare;

namespace Siemens.Automation.CommonServices.ClipboardService
{
    public partial interface IClipboardUtility : IDisposable
    {
        T GetService<T>();
    }

    public partial class ClipboardUtility : IClipboardUtility, ICommonCopy, ICoreObjectPaste
    {
        private static readonly List<ICoreObject> s_Clipboard = new List<ICoreObject>();
        private readonly bool m_Destination;

        private ClipboardUtility(IWorkingContext workingContext, bool destination)
        {
            WorkingContext = workingContext;
            m_Destination = destination;
        }

        public IWorkingContext WorkingContext { get; private set; }

        public static IClipboardUtility CreateSourceSiteUtility(IWorkingContext workingContext) { return new ClipboardUtility(workingContext, false); }

        public static IClipboardUtility CreateDestinationSiteUtility(IWorkingContext workingContext) { return new ClipboardUtility(workingContext, true); }

        /// <summary>The source site copies, the destination site pastes.</summary>
        public T GetService<T>()
        {
            return typeof(T) == (m_Destination ? typeof(ICoreObjectPaste) : typeof(ICommonCopy)) ? (T)(object)this : default(T);
        }

        /// <summary>Puts the objects of the list (the first argument) on the clipboard.</summary>
        public dynamic AddFormattables(params object[] args)
        {
            s_Clipboard.Clear();
            s_Clipboard.AddRange(((IEnumerable)args[0]).OfType<ICoreObject>());
            return s_Clipboard.Count > 0;
        }

        private object m_ConflictResolution;

        public dynamic SetConflictResolver(params object[] args)
        {
            m_ConflictResolution = args[1];
            return null;
        }

        /// <summary>Pastes the objects of the copy parameters that are on the clipboard into their destination.</summary>
        public dynamic Paste(params object[] args)
        {
            var copyParams = (CopyParams)args[0];
            List<ICoreObject> objects = copyParams.CopyObjectList.Where(s_Clipboard.Contains).ToList();
            foreach (ICoreObject source in objects)
            {
                ICoreObject existing = ((IEnumerable<ICoreObject>)copyParams.Destination.GetChildren())
                    .FirstOrDefault(child => child.GetName() == source.GetName() && TypeName(child) == TypeName(source));
                if (existing != null)
                {
                    if (!Equals(m_ConflictResolution, ConflictResolution.Overwrite))
                        return false;
                    existing.Delete();
                }
                ((StandInCoreObject)StandInProxy.TargetOf(source)).CopyTo(copyParams.Destination);
            }
            return objects.Count > 0;
        }

        private static string TypeName(ICoreObject coreObject) { return ((StandInCoreObject)StandInProxy.TargetOf(coreObject)).TypeName; }

        public void Dispose() { }
    }
}

namespace Siemens.Welrator.Lang.Compare.DOLExternal.HighLevelCompare
{
    /// <summary>What a paste copies (the objects of the list) and where to (the destination container).</summary>
    public partial class CopyParams
    {
        public CopyParams(ICoreObject destination) { Destination = destination; }
        public ICoreObject Destination { get; private set; }
        public dynamic Action { get; set; }
        public bool CopyTransientObjects { get; set; }
        public bool InvokeCanHooks { get; set; }
        public List<ICoreObject> CopyObjectList { get; } = new List<ICoreObject>();
        public void Add(ICoreObject coreObject) { CopyObjectList.Add(coreObject); }
    }
}
