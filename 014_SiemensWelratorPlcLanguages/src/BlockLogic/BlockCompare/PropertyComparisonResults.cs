using System;
using System.Collections.Generic;
using Siemens.Welrator.PlcLanguages.Common.Toolbox;

namespace Siemens.Welrator.PlcLanguages.BlockLogic.BlockCompare
{
	/// <summary>
	/// Represents all comparison results of all compared properties, including the information whether the item has been equal or not.
	/// Internally holds a <see cref="Dictionary{TKey,TValue}"/>, but has only a limited set of access methods.
	/// </summary>
	public class PropertyComparisonResults : IPropertyComparisonResults, IEquatable<PropertyComparisonResults>
	{
		#region Fields

		/// <summary>
		/// Holds one entry per property; setting the same property again overwrites it.
		/// </summary>
		private readonly Dictionary<ComparedProperty, bool> m_Results = new Dictionary<ComparedProperty, bool>();

		#endregion Fields

		#region Property "AllResults"

		/// <inheritdoc />
		public bool this[ComparedProperty comparedProperty]
		{
			// Throws KeyNotFoundException for a property that was never set; TryGet avoids that.
			get => this.m_Results[comparedProperty];

			set
			{
				if (this.m_Results.ContainsKey(comparedProperty))
				{
					this.m_Results[comparedProperty] = value;
				}
				else
				{
					this.m_Results.Add(comparedProperty, value);
				}
				// Raised on every set, even when the stored value did not change.
				OnResultChanged();
			}
		}

		/// <inheritdoc />
		public int Count => this.m_Results.Count;

		/// <inheritdoc />
		public bool Contains(ComparedProperty comparedProperty)
		{
			return this.m_Results.ContainsKey(comparedProperty);
		}

		/// <inheritdoc />
		public bool TryGet(ComparedProperty comparedProperty, out bool isEqual)
		{
			return this.m_Results.TryGetValue(comparedProperty, out isEqual);
		}

		/// <inheritdoc />
		public bool Remove(ComparedProperty comparedProperty)
		{
			// Changed fires only if an entry was actually removed.
			if (this.m_Results.Remove(comparedProperty))
			{
				OnResultChanged();
				return true;
			}
			return false;
		}

		#endregion

		#region IEnumerable
		/// <inheritdoc />
		public IEnumerator<KeyValuePair<ComparedProperty, bool>> GetEnumerator()
		{
			// Setting or removing an entry during enumeration makes the enumerator throw on its
			// next step.
			return this.m_Results.GetEnumerator();
		}

		/// <inheritdoc />
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
		#endregion

		#region Property Changed Event handling
		/// <summary>
		/// Occurs when this collection has changed
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// Called when this collection has changed
		/// </summary>
		protected virtual void OnResultChanged()
		{
			Changed?.Invoke(this, EventArgs.Empty);
		}
		#endregion

		#region Equality
		/// <inheritdoc />
		public bool Equals(PropertyComparisonResults other)
		{
			if (other == null)
			{
				return false;
			}
			return this == other;
		}

		/// <summary>
		/// Compares two object for their equality.
		/// </summary>
		/// <param name="a">Left hand side object.</param>
		/// <param name="b">Right hand side object.</param>
		/// <returns>
		/// A boolean value representing whether the two objects are equal, i.e. represent the same object.
		/// </returns>
		public static bool operator ==(PropertyComparisonResults a, PropertyComparisonResults b)
		{
			if (ReferenceEquals(a, b))
			{
				return true;
			}

			// Ensure that none of the values is null, then move on to a more detailed comparison.
			if (a is null || b is null || a.m_Results.Count != b.m_Results.Count)
			{
				return false;
			}

			// Equal means the same count and the same bool for every property, in any order.
			// Example: {Code: true, Comment: false} equals {Comment: false, Code: true}, but not
			// {Code: true, Comment: true}.
			var l = a.m_Results;
			// Works on a copy, so removing matched keys leaves b untouched.
			var r = new Dictionary<ComparedProperty, bool>(b.m_Results);
			foreach (var kvp in l)
			{
				if (!r.TryGetValue(kvp.Key, out var isEqual))
				{
					// Stopping early leaves keys in r, so the result is false.
					break;
				}

				if (kvp.Value != isEqual)
				{
					break;
				}

				r.Remove(kvp.Key);
			}

			return r.Count == 0;
		}

		/// <summary>
		/// Compares to object wether they are not equal.
		/// </summary>
		/// <param name="a">Left hand side object.</param>
		/// <param name="b">Right hand side object.</param>
		/// <returns>
		/// A boolean value representing whether the compared objects are not equal.
		/// </returns>
		public static bool operator !=(PropertyComparisonResults a, PropertyComparisonResults b)
		{
			return !(a == b);
		}

		/// <inheritdoc />
		public override bool Equals(object obj)
		{
			// check for null and compare run-time types.
			if (!(obj is PropertyComparisonResults compareResults))
			{
				return false;
			}

			return this == compareResults;
		}

		/// <inheritdoc />
		public override int GetHashCode()
		{
			// XOR ignores order, so equal contents give the same hash. The hash changes whenever
			// entries change.
			var hash = 397;
			foreach (var kvp in this.m_Results)
			{
				hash ^= kvp.GetHashCode();
			}
			return hash;
		}
		#endregion
	}
}
