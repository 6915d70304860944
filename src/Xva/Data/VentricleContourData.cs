namespace ZalnoVex.Xva.Data
{
    /// <summary>
    /// Defines the ventricle contour data data to use it with the adapters
    /// </summary>
    public class VentricleContourData
    {
        /// <summary>
        /// Gets or sets the CenterlineWallMotionData value.
        /// </summary>
        /// <value>  The ventricleCenterlineWallMotionData. </value>
        public CenterlineWallMotionData CenterlineWallMotionData { get; set; }

        /// <summary>
        /// Gets or sets the frontal ED contour data value.
        /// </summary>
        /// <value>  The ventricleContour frontal ED. </value>
        public VentricleContour FrontalEd { get; set; }

        /// <summary>
        /// Gets or sets the frontal ES contour data value.
        /// </summary>
        /// <value>  The ventricleContour frontal ES. </value>
        public VentricleContour FrontalEs { get; set; }

        /// <summary>
        /// Gets or sets the lateral ED contour data value.
        /// </summary>
        /// <value>  The ventricleContour lateral ED. </value>
        public VentricleContour LateralEd { get; set; }

        /// <summary>
        /// Gets or sets the lateral ES contour data value.
        /// </summary>
        /// <value>  The ventricleContour lateral ES. </value>
        public VentricleContour LateralEs { get; set; }

        /// <summary>
        /// Transform to a ventricle contour
        /// </summary>
        /// <param name="ventricleContourData">Source ventricleContour objects</param>
        public void FromVentricleContourData(CAASNET.Ventricular.VentricleContourData ventricleContourData)
        {
            // Each child is newly created and then filled, which replaces any earlier child
            // object. A null source throws after CenterlineWallMotionData has already been
            // replaced.
            this.CenterlineWallMotionData = new CenterlineWallMotionData();
            this.CenterlineWallMotionData.FromCenterlineWallMotionData(ventricleContourData.CenterlineWallMotionData);
            // The four contours are the frontal and lateral projections at ED and ES. Each is
            // converted the same way, so a null child throws partway through and leaves the
            // earlier ones updated.
            this.FrontalEd = new VentricleContour();
            this.FrontalEd.FromVentricleContour(ventricleContourData.FrontalEd);
            this.FrontalEs = new VentricleContour();
            this.FrontalEs.FromVentricleContour(ventricleContourData.FrontalEs);
            this.LateralEd = new VentricleContour();
            this.LateralEd.FromVentricleContour(ventricleContourData.LateralEd);
            this.LateralEs = new VentricleContour();
            this.LateralEs.FromVentricleContour(ventricleContourData.LateralEs);
        }
    }
}
