using System;
using System.Linq;
using Siemens.Automation.DomainModel;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.PlcLanguages.BlockLogic;
using Siemens.Welrator.PlcLanguages.Common.Toolbox;
using Siemens.Welrator.PlcLanguages.Compare;
using Siemens.Welrator.PlcLanguages.Online;
using Siemens.Welrator.PlcLanguages.Utilities;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox;
using Siemens.Welrator.PlcLanguages.Utilities.Toolbox.Extensions;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	/// <summary>
	/// This class represents a result of a IEC PLcLanguages object to object comparison.
	/// The comparison scenario is expressed by <see cref="CompareScenarios"/>.
	///
	/// How to retrieve results:
	/// The results are exposed in <see cref="Results"/>.
	/// </summary>
	public sealed class IECPLCompareResult : IIecplCompareResultInternal, IIECPLCompareResult, IEquatable<IECPLCompareResult>
	{
		#region Fields
		private readonly bool m_IsCoreObject1Online;
		private readonly bool m_IsCoreObject2Online;
		/// <summary>
		/// Starts false and is recomputed only when Results raises Changed, so a result on which
		/// nothing was ever set reports IsEqual false.
		/// </summary>
		private bool m_IsEqual;
		private Helper m_Helper;
		#endregion

		#region Internal properties
		/// <summary>
		/// Gets the core object type of the compared <see cref="ICoreObject"/> object types.
		/// </summary>
		internal IECPLComparerObjectTypes CoreObjectType1 { get; }

		/// <summary>
		/// See <see cref="CoreObjectType1"/>
		/// </summary>
		internal IECPLComparerObjectTypes CoreObjectType2 { get; }

		/// <summary>
		/// The type of the online block
		/// </summary>
		internal IECPLComparerObjectTypes OnlineCoreObjectType
		{
			get
			{
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return CoreObjectType1;
				}

				if (m_IsCoreObject1Online == false)
				{
					return CoreObjectType2;
				}

				return CoreObjectType1;
			}
		}

		/// <summary>
		/// The type of the offline block
		/// </summary>
		internal IECPLComparerObjectTypes OfflineCoreObjectType
		{
			get
			{
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return CoreObjectType2;
				}

				if (m_IsCoreObject1Online == false)
				{
					return CoreObjectType1;
				}

				return CoreObjectType2;
			}
		}

		/// <summary>
		/// Gets the first IECPLObject used for comparison. The IECPLObject is a generalised Form of S7 blocks.
		/// Can be both online or offline depending on situation.
		/// </summary>
		internal IIECPLObject IecplObject1 => CoreObject1 == null ? null : IecplUtilities.GetIECPLObject(CoreObject1);

		/// <summary>
		/// Gets the second IECPLObject used for comparison. The IECPLObject is a generalised Form of S7 blocks.
		/// Can be both online or offline depending on situation.
		/// </summary>
		internal IIECPLObject IecplObject2 => CoreObject2 == null ? null : IecplUtilities.GetIECPLObject(CoreObject2);

		/// <summary>
		/// The online <see cref="IIECPLObject"/>
		/// </summary>
		internal IIECPLObject OnlineIecplObject
		{
			get
			{
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return IecplObject1;
				}

				if (m_IsCoreObject1Online == false)
				{
					return IecplObject2;
				}

				return IecplObject1;
			}
		}

		/// <summary>
		/// The offline <see cref="IIECPLObject"/>
		/// </summary>
		public IIECPLObject OfflineIecplObject
		{
			get
			{
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return IecplObject2;
				}

				if (m_IsCoreObject1Online == false)
				{
					return IecplObject1;
				}

				return IecplObject2;
			}
		}

		/// <summary>
		/// Gets or sets the type of the comparer.
		/// </summary>
		/// <value>
		/// The type of the comparer.
		/// </value>
		internal Type ComparerType { get; set; }

		/// <summary>
		/// For unknown state, e.g. as in case of a connection error when checking for online state.
		/// </summary>
		internal bool IsUnknownState { get; set; }
		#endregion

		/// <inheritdoc />
		public IPropertyComparisonResults Results { get; } = new PropertyComparisonResults();

		#region ctor
		/// <summary>
		/// Initializes a new instance of the <see cref="IECPLCompareResult"/> class. Is the constructor for a normal pair of ICoreObjects.
		/// </summary>
		/// <param name="coreObject1">First <see cref="ICoreObject"/> used for comparison.</param>
		/// <param name="coreObject2">Second <see cref="ICoreObject"/> used for comparison.</param>
		/// <param name="iecplFacade">The IecplFacade used to evaluate the object state.</param>
		/// <param name="coreExtensionFacade">The core extension facade.</param>
		/// <param name="compareManager">Current compare manager.</param>
		public IECPLCompareResult(ICoreObject coreObject1, ICoreObject coreObject2, IIecplFacade iecplFacade,
			ICoreExtensionFacade coreExtensionFacade, IECPLCompareManager compareManager)
		{
			// attach the result comparison result change evaluation in advance
			this.Results.Changed += this.PropertyComparisonResultsChanged;

			// Only an internal setter clears this. Once it is false, IsEqual is false and
			// OnlineCompareState is ComparisonNotAvailable.
			this.IsSupported = true;
			// Created before the counterpart lookup below, which uses it.
			m_Helper = new Helper();

			// A master copy is swapped for its visible part before any type lookup, so the
			// comparer type describes the contained object.
			if (coreObject1.IsTypeOf(typeof(LibraryMasterCopyData)))
			{
				coreObject1 = IecplLibraryTypeHelper.GetVisiblePartOfMasterCopy(coreObject1);
				Scenario |= CompareScenarios.Library;
			}

			// coreObject2 may be null. A null value selects the lookup branch below instead of a
			// given pair.
			if ((null != coreObject2) && coreObject2.IsTypeOf(typeof(LibraryMasterCopyData)))
			{
				coreObject2 = IecplLibraryTypeHelper.GetVisiblePartOfMasterCopy(coreObject2);
				Scenario |= CompareScenarios.Library;
			}

			this.CoreObject1 = coreObject1;
			this.CoreObjectType1 = compareManager.GetIecplComparerObjectType(coreObject1, iecplFacade, coreExtensionFacade);

			// 1. Compare mode: compare what is visible in the UI
			if (coreObject2 == null)
			{
				// Only one object was given, so its counterpart is looked up. The return value
				// says whether coreObject1 itself is the online one.
				m_IsCoreObject1Online = m_Helper.FindOnlineOrOfflineObject(coreObject1, out var found);
				this.CoreObject2 = found;
				if (this.CoreObject2 == null)
				{
					// Online CoreObject not found (deleted in offline). This is the "Block deleted" scenario
					this.CoreObjectType2 = IECPLComparerObjectTypes.None;
					// For a global DB the missing counterpart still counts as online, which makes
					// the scenario Online. For other types coreObject2 stays flagged offline.
					if (CoreObjectType1 == IECPLComparerObjectTypes.GlobalDb)
					{
						m_IsCoreObject2Online = true;
					}
				}
				else
				{
					// The found counterpart is always on the opposite side, so one object is
					// online and the other offline.
					m_IsCoreObject2Online = m_IsCoreObject1Online == false;
					this.CoreObjectType2 = compareManager.GetIecplComparerObjectType(this.CoreObject2, iecplFacade, coreExtensionFacade);
				}
			}
			// 2. Copy mode
			// 3. Compare mode
			else
			{
				this.CoreObject2 = coreObject2;
				this.CoreObjectType2 = compareManager.GetIecplComparerObjectType(coreObject2, iecplFacade, coreExtensionFacade);
				// Both online flags come from the service obtained through coreObject1.
				var serv = coreObject1.GetCommonService<ISplOnlineService>();
				m_IsCoreObject1Online = serv.IsOnlineObject(coreObject1);
				m_IsCoreObject2Online = serv.IsOnlineObject(coreObject2);
			}

			// Compare Scenario
			Scenario |= ((m_IsCoreObject1Online || m_IsCoreObject2Online)
				? CompareScenarios.Online
				: CompareScenarios.Offline)
					   |
					   (((OfflineCoreObject != null && iecplFacade.IsClassicPLC(OfflineCoreObject)) ||
						(OnlineCoreObject != null && iecplFacade.IsClassicPLC(OnlineCoreObject)))
						   ? CompareScenarios.ClassicPlc
						   : CompareScenarios.S7_1200_15000);

			// If we are comparing versions of a master or a user lib instance, or a library type, we have a change in scenario
			if (CoreObjectType1 == IECPLComparerObjectTypes.ExternSource ||
				CoreObjectType2 == IECPLComparerObjectTypes.ExternSource ||
				CoreObjectType1 == IECPLComparerObjectTypes.LibraryType || CoreObjectType2 == IECPLComparerObjectTypes.LibraryType ||
				CoreObjectType1 == IECPLComparerObjectTypes.GenericLibraryInstances ||
				CoreObjectType2 == IECPLComparerObjectTypes.GenericLibraryInstances)
			{
				// This is added after Scenario is assigned above, so the flag is kept in the final
				// value.
				Scenario |= CompareScenarios.Library;
			}
			this.DetailsTexts = new DetailsTexts(this);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="IECPLCompareResult"/> class. Is the constructor for edge connections which have no actual objects but tags as online data.
		/// </summary>
		/// <param name="coreObject1">First <see cref="ICoreObject"/> used for comparison.</param>
		/// <param name="onlineTag"><see cref="IBLTag"/> which is the online correspondent to the <paramref name="coreObject1"/>.</param>
		public IECPLCompareResult(ICoreObject coreObject1, IBLTag onlineTag)
		{
			// attach the result comparison result change evaluation in advance
			Results.Changed += PropertyComparisonResultsChanged;

			this.IsSupported = true;

			// set the arguments which are accessible outside
			this.CoreObject1 = coreObject1;
			CoreObjectType1 = IECPLComparerObjectTypes.Tag;
			// With CoreObject2 null and object 1 offline, OnlineCoreObject is null.
			// OnlineCompareState then yields NotAllowed, unless IsSupported or IsUnknownState
			// decide first.
			this.CoreObject2 = null;
			CoreObjectType2 = IECPLComparerObjectTypes.Tag;

			// set the internal arguments
			m_IsCoreObject1Online = false;
			m_IsCoreObject2Online = true;

			// set the scenario for this constructor
			this.Scenario = CompareScenarios.Online | CompareScenarios.S7_1200_15000;
			this.DetailsTexts = new DetailsTexts(this);
			m_Helper = new Helper();
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Gets the scenario.
		/// </summary>
		public CompareScenarios Scenario { get; }

		/// <inheritdoc />
		public IDetailsTexts DetailsTexts { get; }

		/// <summary>
		/// Gets the first core object used for comparison.
		/// </summary>
		public ICoreObject CoreObject1 { get; }

		/// <summary>
		/// Gets the second core object used for comparison.
		/// </summary>
		public ICoreObject CoreObject2 { get; }

		/// <summary>
		/// The offline core object which has participated in the current instance of comparison.
		/// </summary>
		public ICoreObject OfflineCoreObject
		{
			get
			{
				// In an offline scenario the roles are fixed by position: object 1 is offline and
				// object 2 is online.
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return CoreObject1;
				}

				// Otherwise only m_IsCoreObject1Online decides; m_IsCoreObject2Online is not read.
				return m_IsCoreObject1Online == false ? CoreObject1 : CoreObject2;
			}
		}

		/// <summary>
		/// The online core object which has participated in the current instance of comparison.
		/// </summary>
		public ICoreObject OnlineCoreObject
		{
			get
			{
				if (Scenario.HasFlag(CompareScenarios.Offline))
				{
					return CoreObject2;
				}

				return m_IsCoreObject1Online == false ? CoreObject2 : CoreObject1;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the comparison result is equal.
		/// </summary>
		public bool IsEqual => m_IsEqual && IsSupported;

		/// <summary>
		/// Gets a value indicating whether the comparison is supported.
		/// </summary>
		public bool IsSupported { get; internal set; }

		/// <summary>
		/// Gets the online compare state.
		/// </summary>
		public OnlineCompareState OnlineCompareState
		{
			get
			{
				// The order of these checks sets priority: not supported first, then unknown, then
				// the online checks.
				if (IsSupported == false) // not supported light
				{
					return OnlineCompareState.ComparisonNotAvailable;
				}

				if (IsUnknownState)
				{
					return OnlineCompareState.Unknown;
				}

				if (Scenario.HasFlag(CompareScenarios.Online)) // online-offline comparison
				{
					if (OnlineCoreObject == null)
					{
						return OnlineCompareState.NotAllowed; // As in BlockCompare
					}

					// A missing offline side and an online object the helper no longer accepts
					// both report BlockDeleted.
					if (OfflineCoreObject == null || m_Helper.IsOnlineObjectValid(OnlineCoreObject) == false)
					{
						return OnlineCompareState.BlockDeleted; // As in BlockCompare
					}

					return IsEqual ? OnlineCompareState.InSync : OnlineCompareState.NotConsistent;
				}

				// Any scenario without the Online flag ends here.
				return OnlineCompareState.ResultConstructionNotPossible; // for comparisons results not possible to determine, e.g. offline-offline comparison.
			}
		}
		#endregion

		#region Equality

		/// <inheritdoc />
		public bool Equals(IECPLCompareResult other)
		{
			if (other == null)
			{
				return false;
			}

			return this == other;
		}

		/// <summary>
		/// Converts a compare result into a equality criteria.
		/// </summary>
		/// <param name="compareResult">The compare result.</param>
		/// <returns>The equality criteria.</returns>
		/// <exception cref="System.ArgumentNullException">compareResult</exception>
		public static implicit operator EqualityCriteria(IECPLCompareResult compareResult)
		{
			var argument = EqualityCriteria.None;
			if (compareResult == null)
			{
				throw new ArgumentNullException(nameof(compareResult));
			}

			// Each recorded property adds its flag whether it compared equal or not, so the result
			// names what was compared, not what matched. Example: Results {Code: false, Comment:
			// true} gives Code | Comments, and an empty Results gives None. Properties without a
			// case add nothing.
			foreach (var kvp in compareResult.Results)
			{
				switch (kvp.Key)
				{
					case ComparedProperty.CultureEquality:
						argument |= EqualityCriteria.Cultures;
						break;

					case ComparedProperty.RowsUnfilteredEquality:
						argument |= EqualityCriteria.Unfiltered;
						break;

					case ComparedProperty.Safety:
						argument |= EqualityCriteria.Safety;
						break;

					case ComparedProperty.PropertiesEquality:
					case ComparedProperty.PropertyNamesEquality:
					case ComparedProperty.TypeOfBlock:
					case ComparedProperty.TypeEquivalence:
					case ComparedProperty.SVersionEquality:
					case ComparedProperty.InterfaceTimestampEquality:
					case ComparedProperty.InterfaceExternalTimestampEquality:
					case ComparedProperty.ProgramCodeTimestampEquality:
					case ComparedProperty.ProgramCodeExternalTimestampEquality:
						argument |= EqualityCriteria.General;
						break;

					case ComparedProperty.Code:
						argument |= EqualityCriteria.Code;
						break;

					case ComparedProperty.ProgramCodeWithoutComments:
						argument |= EqualityCriteria.ProgramCodeWithOutComments;
						break;

					case ComparedProperty.Event:
						argument |= EqualityCriteria.Event;
						break;

					case ComparedProperty.Texts:
						argument |= EqualityCriteria.Texts;
						break;

					case ComparedProperty.InterfaceEquality:
						argument |= EqualityCriteria.Interface;
						break;

					case ComparedProperty.Alarms:
						argument |= EqualityCriteria.Alarm;
						break;

					case ComparedProperty.Comment:
						argument |= EqualityCriteria.Comments;
						break;

					case ComparedProperty.Runtime:
						argument |= EqualityCriteria.Runtime;
						break;
					
					case ComparedProperty.Supervision:
						argument |= EqualityCriteria.Supervision;
						break;

					case ComparedProperty.Constants:
						argument |= EqualityCriteria.Constants;
						break;

					case ComparedProperty.Tags:
						argument |= EqualityCriteria.Tags;
						break;

					case ComparedProperty.EquivalentTypes:
						argument |= EqualityCriteria.TO;
						break;

					case ComparedProperty.ExternSourceRevision:
					case ComparedProperty.ExternSourceFilename:
					case ComparedProperty.ExternSourceTimestampUTC:
					case ComparedProperty.SoftwareVersionMaster:
						argument |= EqualityCriteria.Timestamp;
						break;

					case ComparedProperty.UnitCodeElementPropertyEquality:
						argument |= EqualityCriteria.UnitCodeElementProperties;
						break;

					case ComparedProperty.UnitInterfaceEquality:
						argument |= EqualityCriteria.UnitInterface;
						break;

					case ComparedProperty.TextualInterfaceEditor:
						argument |= EqualityCriteria.TextualInterfaceEditor;
						break;
				}
			}

			return argument;
		}

		/// <summary>
		/// Compares two object for their equality.
		/// </summary>
		/// <param name="a">Left hand side object.</param>
		/// <param name="b">Right hand side object.</param>
		/// <returns>
		/// A boolean value representing whether the two objects are equal, i.e. represent the same object.
		/// </returns>
		public static bool operator ==(IECPLCompareResult a, IECPLCompareResult b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}

			// Ensure that none of the values is null, then move on to a more detailed comparison.
			if (a is null || b is null)
			{
				return false;
			}

			// Both core objects must be the same instances, not merely equal ones.
			if (!ReferenceEquals(a.CoreObject1, b.CoreObject1) || !ReferenceEquals(a.CoreObject2, b.CoreObject2))
			{
				return false;
			}

			// Results is created per instance and never replaced, so this holds only when a and b
			// are the same instance. In effect, == is reference equality.
			return ReferenceEquals(a.Results, b.Results);
		}

		/// <summary>
		/// Compares to object wether they are not equal.
		/// </summary>
		/// <param name="a">Left hand side object.</param>
		/// <param name="b">Right hand side object.</param>
		/// <returns>
		/// A boolean value representing whether the compared objects are not equal.
		/// </returns>
		public static bool operator !=(IECPLCompareResult a, IECPLCompareResult b)
		{
			return !(a == b);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			// check for null and compare run-time types.
			if (!(obj is IECPLCompareResult compareResult))
			{
				return false;
			}

			return this == compareResult;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// Includes the instance hash, matching ==. Results is left out, so this value stays
			// the same when a result is set or removed.
			return base.GetHashCode() ^ (CoreObject1?.GetHashCode() ?? 0) ^ (CoreObject2?.GetHashCode() ?? 0);
		}
		#endregion

		private void PropertyComparisonResultsChanged(object sender, EventArgs e)
		{
			// True only if every recorded property compared equal. With no entries left, e.g.
			// after removing the last one, All returns true.
			this.m_IsEqual = this.Results.All(kvp => kvp.Value);
		}
	}
}
