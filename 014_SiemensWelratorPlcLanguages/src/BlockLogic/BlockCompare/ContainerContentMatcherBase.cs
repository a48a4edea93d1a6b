using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonServices.Compare.Core;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Extensions;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.Lang.Model.Structures;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;
using Siemens.Welrator.Safety.Interfaces;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
    internal abstract class ContainerContentMatcherBase : IContainerContentMatcher
    {
        /// <summary>
        /// Returns an <see cref="System.Collections.Generic.IEnumerable{NameObjectIdPair}"/> of container objects of the
        /// right container that remain unmatched after matching.
        /// </summary>
        /// <param name="leftContainer">The left container for which to find remaining right objects.</param>
        /// <returns>An <see cref="IEnumerable{NameObjectIdPair}"/> of unmatched right objects.</returns>
        public abstract IEnumerable<NameObjectIdPair> GetUnmatchedRights(IBrowsable leftContainer);

        /// <summary>
        /// Returns the right match of an object.
        /// </summary>
        /// <param name="left">An object for which to retuen the right match.</param>
        /// <param name="objectType">The <see cref="ObjectType"/> of the specified left object.</param>
        /// <returns>A <see cref="NameObjectIdPair"/> if a match was found; otherwise, null.</returns>
        public abstract NameObjectIdPair GetRightMatch(IBrowsable left, ObjectType objectType);

        /// <summary>
        /// The left container.
        /// </summary>
        protected ICoreObject LeftContainerCore { get; }

        /// <summary>
        /// The right container.
        /// </summary>
        protected ICoreObject RightContainerCore { get; }

        /// <summary>
        /// The left container.
        /// </summary>
        protected IBrowsable LeftContainerBrowsable { get; }

        /// <summary>
        /// The right container.
        /// </summary>
        protected IBrowsable RightContainerBrowsable { get; }

        /// <summary>
        /// The helper providing various services to compare blocks;
        /// </summary>
        protected IHelper m_Helper;

        /// <summary>
        /// The helper providing services to match container contents.
        /// </summary>
        protected MatchingHelper m_MatchingHelper;

        /// <summary>
        /// Used for connection based classic plc compare
        /// </summary>
        protected ICoreObject LeftTarget { get; }
        protected ICoreObject RightTarget { get; }

        /// <summary>
        /// Returns the unit manager for the target of the left container.
        /// </summary>
        protected ISplSwUnitManager LeftUnitManager { get; }

        /// <summary>
        /// Returns the unit manager for the target of the right container.
        /// </summary>
        protected ISplSwUnitManager RightUnitManager { get; }

        /// <summary>
        /// Returns the Unit of the LeftContainer. 
        /// </summary>
        protected ISplSwUnit LeftContainingUnit { get; }

        /// <summary>
        /// Returns the Unit of the RightContainer. 
        /// </summary>
        protected ISplSwUnit RightContainingUnit { get; }

        /// <summary>
        /// Indicates whether one of the compare objects is online.
        /// </summary>
        protected bool IsOnlineCompare { get; }

        /// <summary>
        /// Indicates whether the left object is classic PLC.
        /// </summary>
        protected bool IsLeftPlcClassic { get; }

        /// <summary>
        /// Indicates which blocks from left to list to match against.
        /// </summary>
        protected BlockFilterSetting BlockFilter { get; }

        protected IClassifier FailsafeClassifier { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="leftContainer">The left container to match.</param>
        /// <param name="rightContainer">The right container to match.</param>
        /// <param name="blockFilter">Indicator which blocks from left to list to match against.</param>
        protected ContainerContentMatcherBase(IBrowsable leftContainer, IBrowsable rightContainer, BlockFilterSetting blockFilter, bool isLeftPlcClassic, bool isOnlineCompare, IIecplFacade iecplFacade, ICoreExtensionFacade coreExtensionFacade)
        {
            // One side may be null, but not both; the null side's core object, target, unit
            // manager and unit are then computed from null.
            if (leftContainer == null && rightContainer == null)
            {
                throw new ArgumentNullException("leftContainer", @"Both leftContainer and rightContainer cannot be null.");
            }
            m_Helper = new Helper();
            m_MatchingHelper = new MatchingHelper(m_Helper);
            LeftContainerBrowsable = leftContainer;
            RightContainerBrowsable = rightContainer;
            LeftContainerCore = iecplFacade.GetCoreObjectFromBrowsable(leftContainer, true);
            RightContainerCore = iecplFacade.GetCoreObjectFromBrowsable(rightContainer, true);
            BlockFilter = blockFilter;
            IsOnlineCompare = isOnlineCompare;
            IsLeftPlcClassic = isLeftPlcClassic;

            LeftTarget = LeftContainerCore?.GetTarget();
            RightTarget = RightContainerCore?.GetTarget();
            // The classifier is loaded from the left container when present, otherwise from the
            // right.
            FailsafeClassifier = LeftContainerCore != null
                ? LeftContainerCore.TryLoadDlc<IClassifier>("Siemens.Welrator.Safety.Tia.FClassifier.FailsafeClassifierService")
                : RightContainerCore?.TryLoadDlc<IClassifier>("Siemens.Welrator.Safety.Tia.FClassifier.FailsafeClassifierService");

            LeftUnitManager = coreExtensionFacade.GetUnitService<ISplSwUnitManager>(LeftTarget);
            RightUnitManager = coreExtensionFacade.GetUnitService<ISplSwUnitManager>(RightTarget);
            LeftContainingUnit = LeftUnitManager?.GetContainingUnit(LeftContainerCore);
            RightContainingUnit = RightUnitManager?.GetContainingUnit(RightContainerCore);

        }

        public ICoreObject LeftContainer
        {
            get { return LeftContainerCore; }
        }

        public ICoreObject RightContainer
        {
            get { return RightContainerCore; }
        }
        /// <summary>
        /// Adds all <paramref name="rightObjects"/> to <paramref name="merger"/> and returns a <see cref="System.Collections.Generic.SortedList{string, ObjectId}"/>
        /// of matched right objects with their name as the key.
        /// </summary>
        /// <param name="rightObjects">The right objects to be sorted and added.</param>
        /// <param name="merger">The merger instance to which to add the objects.</param>
        /// <returns>A <see cref="System.Collections.Generic.SortedList{string, ObjectId}"/> of matched right objects sorted by name.</returns>
        private SortedList<string, ObjectId> AddRightObjectsToMerger(IEnumerable<ICoreObject> rightObjects, SortedPairMergeHelper<ObjectId, string> merger)
        {
            // Names compare case-insensitively here; GetNameToMatch already lowercases, so case
            // never creates separate keys.
            var sortedRightObjectList = new SortedList<string, ObjectId>(StringComparer.InvariantCultureIgnoreCase);
            var rightDupliates = new List<KeyValuePair<ObjectId, String>>();
            foreach (var rightObject in rightObjects)
            {
                var rightName = GetNameToMatch(rightObject);
                //check the duplicates and add them with modified name
                if (sortedRightObjectList.ContainsKey(rightName))
                {
                    //remove pair with a previous name from RightDuplicates
                    var leftObjectId = sortedRightObjectList[rightName];
                    KeyValuePair<ObjectId, string> kvp = new KeyValuePair<ObjectId, string>(leftObjectId, rightName);
                    rightDupliates.Remove(kvp);
                    
                    sortedRightObjectList[rightName] = rightObject.Id;
                    rightDupliates.Add(new KeyValuePair<ObjectId, string>(rightObject.Id, rightName));
                    rightDupliates.Add(kvp);
                }
                else
                {
                    sortedRightObjectList.Add(rightName, rightObject.Id);
                    rightDupliates.Add(new KeyValuePair<ObjectId, string>(rightObject.Id, rightName));
                }
            }
            // Every right object is fed to the merger grouped by name in sorted order, duplicates
            // included, so the merger sees them side by side.
            foreach (KeyValuePair<string, ObjectId> kvp in sortedRightObjectList)
            {
                foreach (KeyValuePair<ObjectId, string> kvpDuplicate in rightDupliates)
                {
                    if (kvp.Key == kvpDuplicate.Value)
                    {
                        merger.AddRight(kvpDuplicate.Key, kvpDuplicate.Value);
                    }
                }
            }
            return sortedRightObjectList;
        }
        /// <summary>
        /// Creates a lookuptable for the specified object type.
        /// </summary>
        /// <param name="type">The type for which to create the table.</param>
        /// <param name="leftObjects">The left objects dictionary.</param>
        /// <param name="rightObjects">The right objects dictionary.</param>
        /// <param name="merger">The merger instance to use.</param>
        /// <returns>An <see cref="IMatchLookupTable{ObjectId}"/> of matched right object ids paired with left object ids.</returns>
        protected IMatchLookupTable<ObjectId> CreateLookuptable(ObjectType type, Dictionary<ObjectType, IEnumerable<ICoreObject>> leftObjects, Dictionary<ObjectType, IEnumerable<ICoreObject>> rightObjects, SortedPairMergeHelper<ObjectId, string> merger)
        {
            // Throws KeyNotFoundException if either dictionary lacks the type.
            return CreateLookuptable(leftObjects[type], rightObjects[type], merger);
        }

        /// <summary>
        /// Creates a lookuptable for the specified objects.
        /// </summary>
        /// <param name="leftObjects">The left objects dictionary.</param>
        /// <param name="rightObjects">The right objects dictionary.</param>
        /// <param name="merger">The merger instance to use.</param>
        /// <returns>An <see cref="IMatchLookupTable{ObjectId}"/> of matched right object ids paired with left object ids.</returns>
        protected IMatchLookupTable<ObjectId> CreateLookuptable(IEnumerable<ICoreObject> leftObjects, IEnumerable<ICoreObject> rightObjects, SortedPairMergeHelper<ObjectId, string> merger)
        {
            AddToMerger(leftObjects, rightObjects, merger);

            var lookupTable = merger.Merge();
            // The merger is cleared after each merge so it can be reused for the next object type.
            merger.Clear();
            return lookupTable;
        }

        /// <summary>
        /// 2 Blocks with same Name could be in the compare list left.
        /// If one has the newer modifictaion date it is in the list left, struggling the other one hinber
        /// If Right has newer modification date, right would be in list left what should not be in
        /// </summary>
        private void AddToMerger(IEnumerable<ICoreObject> leftObjects, IEnumerable<ICoreObject> rightObjects,
            SortedPairMergeHelper<ObjectId, string> merger)
        {
            // Right objects are added first because the left filter looks up right timestamps by
            // name.
            var sortedRightObjectList = AddRightObjectsToMerger(rightObjects, merger);
            var sortedLeftObjectList = GetSortedAndFilteredLeftObjects(leftObjects, sortedRightObjectList);

            foreach (var kvp in sortedLeftObjectList)
            {
                merger.AddLeft(kvp.Value, kvp.Key);
            }
        }

        /// <summary>
        /// Encapsulates the logic how to filter left objects with duplicate names
        /// and returns a key-value collection based on a <see cref="IEnumerable{ICoreObject}"/>.
        /// </summary>
        /// <param name="offlineObjects">Left Compare objects</param>
        /// <returns>A key-value collection with the name to match as key and <see cref="ObjectId"/> as value.</returns>
        private SortedList<string, ObjectId> GetSortedAndFilteredLeftObjects(IEnumerable<ICoreObject> offlineObjects, SortedList<string, ObjectId> sortedRightObjects = null)
        {
            var leftSortedList = new SortedList<string, ObjectId>(StringComparer.InvariantCultureIgnoreCase);

            // States: Mismatch means only one object with this name so far, Match means a
            // timestamp-matching one was chosen, Add means duplicates exist and none matched.
            var objectStates = (int)ObjectState.Mismatch;
            string key = string.Empty;
            foreach (var o in offlineObjects)
            {
                var name = GetNameToMatch(o);
                if (!leftSortedList.ContainsKey(name))
                {
                    // A finished run of duplicates that found no timestamp match removes its name
                    // before the next name is added.
                    if (objectStates == (int)ObjectState.Add)
                    {
                        // Relies on same-named objects arriving next to each other; key only
                        // remembers the last name added.
                        leftSortedList.Remove(key);                        
                    }
                    leftSortedList.Add(name, o.Id);
                    objectStates = (int)ObjectState.Mismatch; 
                    key = name;
                }
                else
                {
                    
                    if (objectStates != (int)ObjectState.Match)
                    {
                        if (objectStates == (int)ObjectState.Mismatch)
                        {
                            // At the first duplicate, the object already stored for the name gets
                            // the timestamp check first; if it matches, it stays.
                            ObjectId lastLeftObjectId;
                            leftSortedList.TryGetValue(key, out lastLeftObjectId);
                            if (LeftRightTimestampEqual(leftSortedList, lastLeftObjectId, sortedRightObjects, key))
                            {
                                objectStates = (int)ObjectState.Match;
                                continue;
                            }
                        }

                        if (LeftRightTimestampEqual(leftSortedList, o.Id, sortedRightObjects, name))
                        {
                            objectStates = (int)ObjectState.Match;
                        }
                        else
                        {
                            objectStates = (int)ObjectState.Add;
                        }
                    }
                }
            }

            // The last run is not followed by a new name, so it is closed here.
            if (objectStates == (int)ObjectState.Add)
            {
                leftSortedList.Remove(key);               
            }

            return leftSortedList;
        }
        /// <summary>
        /// Checks whether right and left have the same timestamp; if so, the left entry for the key is set to the specified left object.
        /// </summary>
        private bool LeftRightTimestampEqual(SortedList<string, ObjectId> sortedLeftObjects, ObjectId leftObjectId,
    SortedList<string, ObjectId> sortedRightObjects, string key)
        {
            // Without right objects or a right entry of that name, nothing can match.
            if (sortedRightObjects == null || sortedRightObjects.Count == 0)
            {
                return false;
            }
            ObjectId rightObject;
            if (!sortedRightObjects.TryGetValue(key, out rightObject))
            {
                return false;
            }
            ICoreObject leftObject = LeftContainerCore.Context.LookupInstance(leftObjectId);
            var leftAttr = leftObject.GetAttributeSet<ITimestampData>();

            ICoreObject rightObjectCore = RightContainerCore.Context.LookupInstance(rightObject);
            var rightAttr = rightObjectCore.GetAttributeSet<ITimestampData>();

            // Compares CodeModified at the precision of the right object, which may be online.
            if (!m_Helper.CompareTimeStampsWithOnlinePrecision(leftAttr.CodeModified, rightAttr.CodeModified,
                rightObjectCore))
            {
                return false;
            }
            //use this left ObjectId for the key
            sortedLeftObjects[key] = leftObjectId;
            return true;
        }

        private string GetNameToMatch(ICoreObject coreObject)
        {
            // For an online compare of a classic PLC, these block kinds pair by block number
            // instead of name.
            if (IsOnlineCompare && IsLeftPlcClassic)
            {
                var block = IecplUtilities.GetIECPLObject(coreObject);
                if (block != null)
                {
                    if (block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.FC ||
                        block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.OB ||
                        block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.FB ||
                        block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.DB ||
                        block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.IDB ||
                        block.Blocktype == Lang.Types.DOLExternal.TypeSystem.BlockClass.Datatype)
                    {
                        return block.Number.ToString();
                    }
                }
            }
            // Lowercased with the invariant culture so matching does not depend on the current
            // culture.
            return  coreObject.GetName().ToLowerInvariant();
        }
    }
}
