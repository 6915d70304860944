// Stand-in for the CAASNET engine's quantitative analysis results (ZalnoVex.CAASNET.QA), which can't be had:
// single results, result lists and the keyed report of one analysis.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace ZalnoVex.CAASNET.QA
{
    /// <summary>
    /// An analysis result whose value can be read as another type.
    /// </summary>
    public interface IAnalysisResult
    {
        /// <summary>
        /// Gets a value indicating whether the result holds no value.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Gets the unit of the result.
        /// </summary>
        AnalysisResultUnit Unit { get; }

        /// <summary>
        /// Gets the value as <typeparamref name="TValue"/>, converted where it is stored as another type.
        /// </summary>
        /// <typeparam name="TValue">The asked type.</typeparam>
        /// <returns>The value.</returns>
        TValue GetValue<TValue>();
    }

    /// <summary>
    /// One analysis result of the engine.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class AnalysisResult<T> : IAnalysisResult
    {
        /// <summary>
        /// Gets or sets the id of the result.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result is derived from other results.
        /// </summary>
        public bool IsDerived { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result holds no value.
        /// </summary>
        public bool IsEmpty { get; set; }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        public string ShortDescription { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public AnalysisResultUnit Unit { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// Gets or sets the value that stands for an empty result.
        /// </summary>
        public T EmptyValue { get; set; }

        /// <inheritdoc />
        public TValue GetValue<TValue>()
        {
            if (Value is TValue value)
            {
                return value;
            }

            return (TValue)Convert.ChangeType(Value, typeof(TValue), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>
    /// A list of analysis results or values.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class AnalysisResultList<T> : List<T>
    {
    }

    /// <summary>
    /// The keyed results of one analysis.
    /// </summary>
    public class ReportData : Dictionary<string, IAnalysisResult>
    {
    }
}
