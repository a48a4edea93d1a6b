/*
 * Holds a closed integer interval with mutable bounds, built by the signed and unsigned subclasses
 * from label text.
 */
namespace Siemens.Welrator.Lang.SclPLLParser.Logic.RangeManager
{
    using System;
    using System.Linq;

    /// <summary>
    /// Equality is by reference, which RangeManager.AddGeneric depends on when it asks whether a
    /// kept range came from the new label.
    /// </summary>
    internal abstract class Range<T>
        where T : IComparable<T>
    {
        private T m_Lower;

        private T m_Upper;

        public T Lower
        {
            get
            {
                return this.m_Lower;
            }

            set
            {
                this.m_Lower = value;
            }
        }

        public T Upper
        {
            get
            {
                return this.m_Upper;
            }

            set
            {
                this.m_Upper = value;
            }
        }

        protected Range(T lower, T uppper)
        {
            this.m_Lower = lower;
            this.m_Upper = uppper;
        }
    }

    internal class SignedRange : Range<long>
    {
        /// <summary>
        /// Parsing uses NumberStyles.Any with the invariant culture, so a leading sign and
        /// surrounding whitespace are accepted; text that isn't a number throws FormatException,
        /// and a value outside long throws OverflowException.
        /// </summary>
        internal SignedRange(string lower, string upper)
            : base(long.Parse(lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture), long.Parse(upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture))
        {
        }
    }

    internal class UnsignedRange : Range<ulong>
    {
        /// <summary>
        /// A value below zero, such as -1, throws OverflowException here.
        /// </summary>
        internal UnsignedRange(string lower, string upper)
            : base(ulong.Parse(lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture), ulong.Parse(upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture))
        {
        }
    }
}
