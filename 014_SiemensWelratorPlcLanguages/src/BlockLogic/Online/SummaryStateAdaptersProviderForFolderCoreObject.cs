/*
 * Builds summary-state adapters for a folder from two sources: the folder's aggregated children
 * and objects that exist only online. The folder subtype selects one or two pairs of online-only
 * observer and browsing filter, and each pair is wrapped in an OnlineOnlyBrowsableCollection
 * holding the current matching objects. While an observer is attached, those collections stay
 * subscribed so that a change calls OnOnlineOnlysChanged; otherwise they are disposed at once.
 * m_RegisteredBrowsableCollectionEvents holds the subscribed collections, and every new
 * registration first unsubscribes and disposes the previous ones.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.OnlineAccess.DataClientInterface;
using Siemens.Welrator.HwConfiguration.Itf;
using Siemens.Welrator.Lang.ProgUnit.DOLExternal;
using Siemens.Welrator.Lang.ProgUnit.DOLInternal;
using Siemens.Welrator.PlcLanguages.BlockLogic.DataSourceAdapter;
using Siemens.Welrator.PlcLanguages.BlockLogic.Diagnostics;
using Siemens.Welrator.PlcLanguages.BlockLogic.Online.Filter;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.Online
{
	/// <summary>
	/// Provides summary state adapters for a folder.
	/// </summary>
	/// <remarks>
	/// Allows lazy creation of adapters, when needed for property evaluation.
	/// </remarks>
	class SummaryStateAdaptersProviderForFolderCoreObject : SummaryStateAdaptersProviderForCoreObject
	{
		#region Construction and Destruction

		public SummaryStateAdaptersProviderForFolderCoreObject ( ICoreObject owner,
		                                                         IFolderCoreObjectChildCollectionObserver collectionObserver,
		                                                         ICoreExtensionFacade coreExtensionFacade )
			: base ( owner, collectionObserver, coreExtensionFacade )
		{
		}
		
		#endregion
		

		#region Public member

		public override IEnumerable<IPropertyAdapter> GetChildPropertyAdapters()
		{
			// The subtype decides which online-only sources are consulted; see
			// CreateOnlineOnlyObjectsObserver.
			string currentFolderSubtype = m_Owner.GetCoreAttributes().Subtype;

			IEnumerable<IPropertyAdapter> result = null;
			using ( var childCollection = m_Owner.GetLinkedObjects ( FolderData.AggregatedElements ) )
			{
				IEnumerable<ICoreObject> childCoreObjects = childCollection.Cast<ICoreObject>();

				var algoBlockObjects = new List<ICoreObject>();

				// CreateOnlineOnlyBrowsableCollection is an iterator that creates new collections
				// on every enumeration, so ToList fixes one set, which is read below and then
				// either registered or disposed.
				var onlineOnlyObjectsCollections = CreateOnlineOnlyBrowsableCollection ( currentFolderSubtype ).ToList();

				// The list is empty when the owner is null or deleted, or when the subtype matches
				// none of the four handled folders; any earlier subscription is then dropped.
				if ( onlineOnlyObjectsCollections.Count > 0 )
				{
					foreach ( BrowsableCollection onlineOnlyObjectsCollection in onlineOnlyObjectsCollections )
					{
						foreach (IBrowsable onlineOnlyObject in onlineOnlyObjectsCollection)
						{
							// An item is used directly if it is a core object; otherwise its
							// ICoreObject service is taken.
							var onlineCoreObject = onlineOnlyObject as ICoreObject ?? onlineOnlyObject.GetService<ICoreObject>();
							algoBlockObjects.Add ( onlineCoreObject );
						}
					}

					// Registration takes ownership of the collections, and
					// UnRegisterForOnlineOnlyCollectionEvents disposes them later. With no
					// observer attached, nothing would dispose them later, so they are disposed
					// here once their items have been copied into algoBlockObjects.
					if (IsObserverAttached)
					{
						RegisterForOnlineOnlyCollectionEvents(onlineOnlyObjectsCollections);
					}
					else
					{
						onlineOnlyObjectsCollections.ForEach(collection => ((IDisposable)collection).Dispose());
					}
				}
				else
				{
					UnRegisterForOnlineOnlyCollectionEvents();
				}
				// Aggregated children come first and online-only objects follow, so both feed one
				// adapter list.
				IEnumerable<ICoreObject> childCoreObjectsIncludingOnlineOnlyObjects = childCoreObjects.Concat(algoBlockObjects);

				result = GetAdaptersFromChildren ( childCoreObjectsIncludingOnlineOnlyObjects
				                                 ,OnlineOwnCompareStatePropertyAdapterName );
			}
			return result;
		}

		#endregion

		#region Overrides of SummaryStateAdaptersProviderForCoreObject

		/// <summary>
		/// On the first observer, fresh collections are created and subscribed so that online-only
		/// objects appearing or disappearing refresh the summary. Registering is only allowed while
		/// IsObserverAttached reports true; otherwise the method throws.
		/// </summary>
		protected override void OnFirstObserverAttached ( )
		{
			string currentFolderSubtype = m_Owner.GetCoreAttributes().Subtype;

			var onlineOnlyBrowsableCollections = CreateOnlineOnlyBrowsableCollection(currentFolderSubtype).ToList();
			if ( onlineOnlyBrowsableCollections != null )
			{
				if ( !IsObserverAttached)
					throw new InvalidOperationException();
				RegisterForOnlineOnlyCollectionEvents(onlineOnlyBrowsableCollections);
			}
		}

		/// <summary>
		/// With no observer left, the subscribed collections are unsubscribed and disposed.
		/// </summary>
		protected override void OnLastObserverDetached ( )
		{
			UnRegisterForOnlineOnlyCollectionEvents ( );
		}
	
		#endregion

		#region private

		/// <summary>
		/// Maps a folder subtype to observer/filter pairs using exact, case-sensitive comparison;
		/// subtype must not be null. For example, "ControllerDataTypeFolder" yields two pairs:
		/// blocks filtered to UDT subtypes of the owner's unit, and documents with a null filter.
		/// "TechnologicalParamFolder" keeps blocks whose Subtype starts with "DB.TO". Any other
		/// subtype yields nothing. Derived types may override this mapping.
		/// </summary>
		protected virtual IEnumerable<(IOnlineOnlyObjectsObserver, IBrowsingFilter)> CreateOnlineOnlyObjectsObserver(string subtype)
		{
			IWorkingContext workingContext = m_Owner.GetWorkingContext();
			if (subtype.Equals("ProgramBlocksFolder"))
			{
				yield return ( OnlineOnlyObjectsObserver.CreateForBlocks(workingContext, m_Owner.GetTarget(), m_Owner),
						new ProgramBlocksFolderFilter(GetOwnerUnitName(), m_CoreExtensionFacade) );
			}
			else if (subtype.Equals("TechnologicalParamFolder"))
			{
				yield return ( OnlineOnlyObjectsObserver.CreateForBlocks(workingContext, m_Owner.GetTarget(), m_Owner),
						new StartsWithFilter("Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype", "DB.TO") );
			}
			else if (subtype.Equals("ControllerDataTypeFolder"))
			{
				yield return ( OnlineOnlyObjectsObserver.CreateForBlocks(workingContext, m_Owner.GetTarget(), m_Owner),
						new DataTypesFolderFilter(GetOwnerUnitName(), m_CoreExtensionFacade) );
				yield return ( OnlineOnlyObjectsObserver.CreateForDocuments(workingContext, m_Owner.GetTarget(), m_Owner),
						null );
			}
			else if (subtype.Equals("ProgramUnitsFolder"))
			{
				yield return ( OnlineOnlyObjectsObserver.CreateForUnits(workingContext, m_Owner.GetTarget(), m_Owner),
						new ProgramUnitsFolderFilter(m_CoreExtensionFacade) );
			}
		}
		
		/// <summary>
		/// A null or deleted owner gives an empty sequence. The ToList call creates every observer
		/// before the first collection is yielded. Each collection is filled with the observer's
		/// current online-only objects that match the pair's filter.
		/// </summary>
		private IEnumerable<BrowsableCollection> CreateOnlineOnlyBrowsableCollection(string subtype)
		{
			if ( m_Owner != null )
			{
				if ( m_Owner.IsDeleted )
					yield break;
				var observerAndFilter = CreateOnlineOnlyObjectsObserver(subtype).ToList();
				foreach ( var ( observer, filter ) in observerAndFilter )
				{
					yield return new OnlineOnlyBrowsableCollection ( observer
					                                               , observer.GetCurrentOnlineOnlyObjects ( filter )
					                                               , null
					                                               , filter);
				}
			}
		}

		/// <summary>
		/// Looks up the unit manager for the owner's target and returns the name of the unit that
		/// contains the owner. The result is null when there is no manager or no containing unit,
		/// and a null name turns off the unit check in the block and data-type filters.
		/// </summary>
		private string GetOwnerUnitName()
		{
			ISplSwUnitManager unitService = m_CoreExtensionFacade.GetUnitService<ISplSwUnitManager>(m_Owner.GetTarget());
			return unitService?.GetContainingUnit(m_Owner)?.Name;
		}

		private void RegisterForOnlineOnlyCollectionEvents ( IEnumerable<IBrowsableCollectionEvents> browsableCollectionEvents )
		{
			// The previous collections are unsubscribed and disposed first, so a second
			// registration leaves no stale handlers behind.
			UnRegisterForOnlineOnlyCollectionEvents();
			m_RegisteredBrowsableCollectionEvents = browsableCollectionEvents;
			foreach (var browsableCollectionEvent in m_RegisteredBrowsableCollectionEvents)
			{
				browsableCollectionEvent.CollectionChangedEvent += OnOnlineOnlyCollectionChanged;
			}
		}

		private void UnRegisterForOnlineOnlyCollectionEvents()
		{
			// The field is cleared before the loop, so the same collections are never unsubscribed
			// or disposed twice.
			var registeredEvents = m_RegisteredBrowsableCollectionEvents;
			m_RegisteredBrowsableCollectionEvents = null;
			if (registeredEvents != null)
			{
				foreach (var browsableCollectionEvent in registeredEvents)
				{
					// Each registered item must also be an IBrowsableCollection that is
					// IDisposable; otherwise the cast throws.
					browsableCollectionEvent.CollectionChangedEvent -= OnOnlineOnlyCollectionChanged;
					((IDisposable)(IBrowsableCollection)browsableCollectionEvent).Dispose();
				}
			}
		}

		/// <summary>
		/// Both arguments are checked. A change without hints is handled by asking the base class
		/// to refresh the online-only state.
		/// </summary>
		private void OnOnlineOnlyCollectionChanged(object sender, BrowsableCollectionChangedEventArgs e)
		{
			if ( e == null )
				throw new ArgumentNullException("e");
			if (sender == null)
				throw new ArgumentNullException("sender");
			
			if (e.HasHints)
			{
				throw new NotImplementedException("Specific changes of collection; requires summary state update without recreating collection");
			}
			else
			{
				OnOnlineOnlysChanged();
			}
		}
		#endregion

		#region private variables

		/// <summary>
		/// The online-only collections that are currently subscribed; null when there are none.
		/// </summary>
		private IEnumerable<IBrowsableCollectionEvents> m_RegisteredBrowsableCollectionEvents;

		#endregion

		#region nested classes

		/// <summary>
		/// Filter for program units only.
		/// </summary>
		private sealed class ProgramUnitsFolderFilter : IBrowsingFilter
		{
			#region construction
			public ProgramUnitsFolderFilter(ICoreExtensionFacade coreExtensionFacade)
			{
				m_CoreExtensionFacade = coreExtensionFacade;
			}
			#endregion

			#region private members

			/// <summary>
			/// Checks whether the browsable is a program unit.
			/// </summary>
			/// <returns>True if a program unit</returns>
			public bool MatchesFilter(IBrowsable browsable)
			{
				if (browsable == null)
				{
					throw new ArgumentNullException("browsable");
				}

				var coreObject = browsable as ICoreObject;

				// An object matches when the facade provides an ISplSwUnit service for it.
				ISplSwUnit programUnit = m_CoreExtensionFacade.GetUnitService<ISplSwUnit>(coreObject);
				
				return programUnit != null;
			}

			public object GetExpressionTree(IExpressionTreeGenerator treeGenerator)
			{
				throw new NotImplementedException();
			}

			public IBrowsingFilter Clone()
			{
				// The clone shares the same facade instance.
				return new ProgramUnitsFolderFilter(m_CoreExtensionFacade);
			}

			public Guid FilterId { get; } = new Guid();
			#endregion

			#region Private member
			private readonly ICoreExtensionFacade m_CoreExtensionFacade;
			#endregion
		}
		/// <summary>
		/// Filter for online only program builder
		/// </summary>
		private sealed class ProgramBlocksFolderFilter : IBrowsingFilter
		{
			#region construction
			public ProgramBlocksFolderFilter(string unitName, ICoreExtensionFacade coreExtensionFacade)
			{
				m_UnitName = unitName;
				m_CoreExtensionFacade = coreExtensionFacade;
			}
			#endregion

			#region private members

			/// <summary>
			/// Checks whether the browsable is a program block of the owner's unit.
			/// </summary>
			/// <returns>True if a program block</returns>
			public bool MatchesFilter(IBrowsable browsable)
			{
				if (browsable == null)
				{
					throw new ArgumentNullException("browsable");
				}

				// Reads the Subtype attribute through the shared reference expression. A null
				// value means no match, and a value that is not a string raises ArgumentException.
				object result = s_ReferenceExpression.Evaluate(browsable);

				if (result == null)
				{
					return false;
				}

				string stringResult = result as string;

				if (stringResult == null)
				{
					string message = string.Format(CultureInfo.InvariantCulture, "ProgramBlocksFolderFilter: The attribute to check ({0})" +
					                                                              "is not of type string.", s_ReferenceExpression.Name);
					throw new ArgumentException(message, "browsable");
				}

				// The unit check runs only when the owner's unit name is known.
				if (m_UnitName != null && !IsInSameUnit(browsable))
					return false; 
				
				// Because && binds tighter than ||, the test is (starts with DB but not DB.TO) or
				// FC or FB or OB, case-sensitive in the current culture. For example, "DB.TO_Axis"
				// gives false, while "DB" and "FB" give true.
				return stringResult.StartsWith ("DB", false, CultureInfo.CurrentCulture)
				       && !stringResult.StartsWith("DB.TO", false, CultureInfo.CurrentCulture)
				       || stringResult.StartsWith("FC", false, CultureInfo.CurrentCulture)
				       || stringResult.StartsWith("FB", false, CultureInfo.CurrentCulture)
				       || stringResult.StartsWith("OB", false, CultureInfo.CurrentCulture);
			}

			public object GetExpressionTree(IExpressionTreeGenerator treeGenerator)
			{
				throw new NotImplementedException();
			}

			public IBrowsingFilter Clone()
			{
				return new ProgramBlocksFolderFilter(m_UnitName, m_CoreExtensionFacade);
			}

			/// <summary>
			/// A browsable that is not a core object passes. For a core object without a unit, the
			/// unit name is null, which never equals a non-null m_UnitName. Names are otherwise
			/// compared case-insensitively.
			/// </summary>
			private bool IsInSameUnit(IBrowsable browsable)
			{
				if (browsable is ICoreObject coreObject)
				{
					string unitName =
						m_CoreExtensionFacade.GetUnitService<ISplSwUnitCodeElement>(coreObject)?.Unit?.Name;
					return string.Compare(m_UnitName, unitName, StringComparison.InvariantCultureIgnoreCase) == 0;
				}
				return true;
			}

			public Guid FilterId { get; } = new Guid();
			#endregion

			#region Private member
			private readonly string m_UnitName;
			private readonly ICoreExtensionFacade m_CoreExtensionFacade;

			/// <summary>
			/// The reference is static, so every instance reads the same Subtype attribute.
			/// </summary>
			private static readonly BrowsingAttributeReference s_ReferenceExpression =
				new BrowsingAttributeReference("Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype");
			#endregion
		}

		/// <summary>
		/// Filter for online only data types.
		/// </summary>
		private sealed class DataTypesFolderFilter : IBrowsingFilter
		{
			#region construction

			public DataTypesFolderFilter(string unitName, ICoreExtensionFacade coreExtensionFacade)
			{
				m_UnitName = unitName;
				m_CoreExtensionFacade = coreExtensionFacade;
				// Matches objects whose Subtype starts with "UDT".
				m_TypeFilter = new StartsWithFilter("Siemens.Automation.ObjectFrame.ICoreAttributes.Subtype"
				                                                 , "UDT");
			}

			#endregion

			private readonly string m_UnitName;
			private readonly ICoreExtensionFacade m_CoreExtensionFacade;
			private readonly IBrowsingFilter m_TypeFilter;

			public Guid FilterId { get; } = new Guid();

			/// <summary>
			/// The type test runs first; the unit test is applied only to type matches, and only
			/// when a unit name is known.
			/// </summary>
			public bool MatchesFilter ( IBrowsable browsable )
			{
				bool bUdtFilter = m_TypeFilter.MatchesFilter ( browsable );
				if ( bUdtFilter && m_UnitName != null )
				{
					bUdtFilter = IsInSameUnit ( browsable );
				}
				return bUdtFilter;
			}

			public IBrowsingFilter Clone ( )
			{
				// The clone builds its own inner prefix filter through the constructor.
				return new DataTypesFolderFilter ( m_UnitName, m_CoreExtensionFacade );
			}

			public object GetExpressionTree ( IExpressionTreeGenerator treeGenerator )
			{
				throw new NotImplementedException ( );
			}

			/// <summary>
			/// Same rule as in the block filter: a non-core object passes, and a core object passes
			/// only when its unit name equals m_UnitName, ignoring case.
			/// </summary>
			private bool IsInSameUnit(IBrowsable browsable)
			{
				if (browsable is ICoreObject coreObject)
				{
					string unitName =
						m_CoreExtensionFacade.GetUnitService<ISplSwUnitCodeElement>(coreObject)?.Unit?.Name;
					return string.Compare(m_UnitName, unitName, StringComparison.InvariantCultureIgnoreCase) == 0;
				}
				return true;
			}
		}
			#endregion
	}
}
