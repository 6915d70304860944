namespace ZalnoVex.Xva.Data
{
    using CAASNET.Ventricular;

    /// <summary>
    /// Defines the ventricle normal data to use it with the adapters
    /// </summary>
    public class VentricleNormal
    {
        /// <summary>
        /// Gets or sets the deviation.
        /// </summary>
        /// <value>  The deviation. </value>
        public double Deviation { get; set; }

        /// <summary>
        /// Gets or sets the mean.
        /// </summary>
        /// <value>  The mean. </value>
        public double Mean { get; set; }

        /// <summary>
        /// Transform to a ventricle normal
        /// </summary>
        /// <returns>Returns the ventricle normal object</returns>
        public CAASNET.Ventricular.VentricleNormal ToVentricleNormal()
        {
            // The constructor takes mean first and deviation second, the reverse of the property
            // order here. Swapping them compiles without error.
            return new CAASNET.Ventricular.VentricleNormal(this.Mean, this.Deviation);
        }

        /// <summary>
        /// Init from a VentricleNormal object
        /// </summary>
        /// <param name="ventricleNormal">Source ventricleNormal object</param>
        public void FromVentricleNormal(CAASNET.Ventricular.VentricleNormal ventricleNormal)
        {
            // A null source throws on the first read, before either value changes.
            this.Mean = ventricleNormal.Mean;
            this.Deviation = ventricleNormal.Deviation;
        }
    }
}
