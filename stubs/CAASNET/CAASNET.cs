// Stand-in for the CAASNET analysis engine's base types (ZalnoVex.CAASNET), which can't be had:
// contours, lines, the engine's result unit and the engine's analysis info.
using System.Collections.Generic;
using System.Drawing;

namespace ZalnoVex.CAASNET
{
    /// <summary>
    /// Units of the engine's analysis results.
    /// </summary>
    public enum AnalysisResultUnit
    {
        NONE,
        PERCENT,
        MM,
        CM,
        CM2,
        ML,
        ML_PER_M2,
        ML_PER_KG,
        L_PER_MIN,
        L_PER_MIN_PER_M2,
        G
    }

    /// <summary>
    /// A contour: an ordered list of points.
    /// </summary>
    public class Contour
    {
        /// <summary>
        /// Initializes a new, empty contour.
        /// </summary>
        public Contour()
        {
            Points = new List<PointF>();
        }

        /// <summary>
        /// Initializes a new contour through the given points.
        /// </summary>
        /// <param name="points">The points of the contour.</param>
        public Contour(IEnumerable<PointF> points)
        {
            Points = new List<PointF>(points);
        }

        /// <summary>
        /// Gets the points of the contour.
        /// </summary>
        public List<PointF> Points { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the contour has no points.
        /// </summary>
        public bool IsEmpty => Points.Count == 0;
    }

    /// <summary>
    /// A line between two points.
    /// </summary>
    public class LineF
    {
        /// <summary>
        /// Initializes a new line from <paramref name="start"/> to <paramref name="end"/>.
        /// </summary>
        /// <param name="start">The start point.</param>
        /// <param name="end">The end point.</param>
        public LineF(PointF start, PointF end)
        {
            Start = start;
            End = end;
        }

        /// <summary>
        /// Gets the start point.
        /// </summary>
        public PointF Start { get; private set; }

        /// <summary>
        /// Gets the end point.
        /// </summary>
        public PointF End { get; private set; }
    }

    /// <summary>
    /// The engine's analysis info: the patient values an analysis uses.
    /// </summary>
    public class AnalysisInfo
    {
        /// <summary>
        /// Gets or sets the patient's height in cm.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the patient's weight in kg.
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// Gets or sets the heart rate in beats per minute.
        /// </summary>
        public double HeartRate { get; set; }
    }
}
