namespace ZalnoVex.Xva.Data
{
    using System.Drawing;
    using AnalysisModules.Common;
    using CAASNET;
    using CAASNET.Ventricular;

    /// <summary>
    /// This class contains all ventricle 3d centerline analysis results and defines
    /// the methods for getting and writing the results
    /// </summary>
    public abstract class VentricleCenterlineWallMotionAnalysisResults
    {
        /// <summary>
        /// Centerline result
        /// </summary>
        public AnalysisResult<Contour> Centerline { get; set; }

        /// <summary>
        /// Chord graph result
        /// </summary>
        public VentricleCenterlineWallMotionGraphResults ChordGraph { get; set; }

        /// <summary>
        /// Chord base and top position result
        /// </summary>
        public AnalysisResult<AnalysisResultList<PointF>> ChordPos { get; set; }

        /// <summary>
        /// Deviation graph result
        /// </summary>
        public VentricleCenterlineWallMotionGraphResults DevGraph { get; set; }

        /// <summary>
        /// Kinese result
        /// </summary>
        public VentricleKineseResults KineseResults { get; set; }
    }
}
