namespace ZalnoVex.Xva.Data
{
    using System.Drawing;
    using CAASNET.Ventricular;

    /// <summary>
    /// Defines the ventricle wall motion indicator data to use it with the adapters
    /// </summary>
    public class VentricleWallMotionIndicator
    {
        /// <summary>
        /// Gets or sets the indicator text.
        /// </summary>
        /// <value>  The text of the indicator. </value>
        public string IndicatorText { get; set; }

        /// <summary>
        /// Gets or sets the position.
        /// </summary>
        /// <value>  The position. </value>
        public PointF Position { get; set; }

        /// <summary>
        /// Init from a VentricleWallMotionIndicator object
        /// </summary>
        /// <param name="ventricleWallMotionIndicator">Source ventricleWallMotionIndicator objects</param>
        public void FromVentricleWallMotionIndicator(CAASNET.Ventricular.VentricleWallMotionIndicator ventricleWallMotionIndicator)
        {
            // Text and position come from method calls on the source rather than properties. A
            // null source throws before either property changes.
            this.IndicatorText = ventricleWallMotionIndicator.IndicatorText();
            this.Position = ventricleWallMotionIndicator.GetPosition();
        }
    }
}
