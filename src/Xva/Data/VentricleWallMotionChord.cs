namespace ZalnoVex.Xva.Data
{
    using CAASNET;
    using CAASNET.Ventricular;

    /// <summary>
    /// Defines the ventricle wall motion chord data to use it with the adapters
    /// </summary>
    public class VentricleWallMotionChord
    {
        /// <summary>
        /// Gets or sets the line of the centerline.
        /// </summary>
        /// <value>  The line of the centerline chord. </value>
        public LineF CenterlineChord { get; set; }

        /// <summary>
        /// Gets or sets the range indication of the line.
        /// </summary>
        /// <value>  The range of the centerline chord. </value>
        public VentricleWallMotionChordRange CenterlineChordRange { get; set; }

        /// <summary>
        /// Init from a VentricleWallMotionChord object
        /// </summary>
        /// <param name="ventricleWallMotionChord">Source VentricleWallMotionChord objects</param>
        public void FromVentricleWallMotionChord(CAASNET.Ventricular.VentricleWallMotionChord ventricleWallMotionChord)
        {
            // The line is copied as it is, and the range is mapped to this namespace's enum. A
            // null source throws before either property changes.
            this.CenterlineChord = ventricleWallMotionChord.CenterlineChord;
            this.CenterlineChordRange = ventricleWallMotionChord.CenterlineChordRange.FromVentricleWallMotionChordRange();
        }
    }
}
