namespace ZalnoVex.Xva.Data
{
    using System.Drawing;
    using CAASNET;
    using CAASNET.Ventricular;

    /// <summary>
    /// Defines the ventricle contour data to use it with the adapters
    /// </summary>
    public class VentricleContour
    {
        /// <summary>
        /// Gets or sets the apex point.
        /// </summary>
        /// <value>  The apex. </value>
        public PointF Apex { get; set; }

        /// <summary>
        /// Gets or sets the detection type.
        /// </summary>
        /// <value>  The type of the detection. </value>
        public Data.VentricleDetectionType DetectionType { get; set; }

        /// <summary>
        /// Gets or sets the spline points.
        /// </summary>
        /// <value>  The spline point. </value>
        public Contour SplinePoints { get; set; }

        /// <summary>
        /// Gets or sets the valve1 point.
        /// </summary>
        /// <value>  The valve1. </value>
        public PointF Valve1 { get; set; }

        /// <summary>
        /// Gets or sets the valve2 point.
        /// </summary>
        /// <value>  The valve2. </value>
        public PointF Valve2 { get; set; }

        /// <summary>
        /// Gets or sets the ventricle points.
        /// </summary>
        /// <value>  The ventricle point. </value>
        public Contour Ventricle { get; set; }

        /// <summary>
        /// Init from a VentricleContour object
        /// </summary>
        /// <param name="ventricleContour">Source ventricleContour objects</param>
        public void FromVentricleContour(CAASNET.Ventricular.VentricleContour ventricleContour)
        {
            // Apex and the valves are PointF values. SplinePoints and Ventricle are assigned as
            // they are, with no conversion.
            this.Apex = ventricleContour.Apex;
            // Only the detection type needs mapping, through the extension method, to this
            // namespace's enum. A null source throws at the first line, before any property
            // changes.
            this.DetectionType = ventricleContour.DetectionType.FromVentricleDetectionType();
            this.SplinePoints = ventricleContour.SplinePoints;
            this.Valve1 = ventricleContour.Valve1;
            this.Valve2 = ventricleContour.Valve2;
            this.Ventricle = ventricleContour.Ventricle;
        }
    }
}
