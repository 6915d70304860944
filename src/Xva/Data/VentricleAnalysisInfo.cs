namespace ZalnoVex.Xva.Data
{
    using CAASNET.Ventricular;

    /// <summary>
    /// Derived from AnalysisInfo.
    /// </summary>
    public class VentricleAnalysisInfo : ZalnoVex.AnalysisModules.Common.AnalysisInfo
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VentricleAnalysisInfo" /> class.
        /// </summary>
        public VentricleAnalysisInfo()
        { }

        /// <summary>
        /// Initializes a new instance of the <see cref="VentricleAnalysisInfo" /> class.
        /// </summary>
        /// <param name="ventricleAnalysisInfo">
        /// The <see cref="VentricleAnalysisInfo" /> object to copy from.
        /// </param>
        public VentricleAnalysisInfo(VentricleAnalysisInfo ventricleAnalysisInfo)
            : base(ventricleAnalysisInfo)
        { }

        /// <summary>
        /// Convert 'this' to new 'VentricleModuleAnalysisInfo'.
        /// </summary>
        /// <param name="ventricleAnalysisInfo">The 'AnalysisInfo' object to convert.</param>
        public void FromVentricleAnalysisInfo(CAASNET.Ventricular.VentricleAnalysisInfo ventricleAnalysisInfo)
        {
            // All copying is done by the base class, and this type adds no state of its own.
            base.FromAnalysisInfo(ventricleAnalysisInfo);
        }

        /// <summary>
        /// Convert 'this' to a new 'VentricleModuleAnalysisInfo' object.
        /// </summary>
        /// <returns>The new VentricleModuleAnalysisInfo object.</returns>
        public CAASNET.Ventricular.VentricleAnalysisInfo ToVentricleAnalysisInfo()
        {
            // A fresh algorithm-side object is passed in for the base class to fill. The explicit
            // cast throws InvalidCastException if ToAnalysisInfo ever returns an object of another
            // type.
            var ventricleAnalysisInfo = new CAASNET.Ventricular.VentricleAnalysisInfo();
            ventricleAnalysisInfo = (CAASNET.Ventricular.VentricleAnalysisInfo)this.ToAnalysisInfo(ventricleAnalysisInfo);
            return ventricleAnalysisInfo;
        }

        /// <summary>
        /// Clone uses the copy constructor, so the clone's runtime type is VentricleAnalysisInfo. A
        /// derived class must override Clone again to keep its own type.
        /// </summary>
        public override object Clone()
        {
            return new VentricleAnalysisInfo(this);
        }
    }
}
