// Stand-in for the maker's common types (ZalnoVex.Common), which can't be had: a range with value equality.
using System;

namespace ZalnoVex.Common
{
    /// <summary>
    /// A range between a lower and an upper bound; two ranges are equal when their bounds are.
    /// </summary>
    [Serializable]
    public class BoundedRange : ICloneable
    {
        /// <summary>
        /// Initializes an empty range.
        /// </summary>
        public BoundedRange()
        {
        }

        /// <summary>
        /// Initializes a range between two bounds.
        /// </summary>
        /// <param name="minimum">The lower bound.</param>
        /// <param name="maximum">The upper bound.</param>
        public BoundedRange(double minimum, double maximum)
        {
            Minimum = minimum;
            Maximum = maximum;
        }

        /// <summary>
        /// Gets or sets the lower bound.
        /// </summary>
        public double Minimum { get; set; }

        /// <summary>
        /// Gets or sets the upper bound.
        /// </summary>
        public double Maximum { get; set; }

        /// <summary>
        /// Copies the range.
        /// </summary>
        /// <returns>The copy.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is BoundedRange range && range.Minimum.Equals(Minimum) && range.Maximum.Equals(Maximum);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            return HashCode.Combine(Minimum, Maximum);
        }
    }
}
