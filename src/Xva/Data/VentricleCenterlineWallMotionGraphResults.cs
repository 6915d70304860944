namespace ZalnoVex.Xva.Data
{
    using AnalysisModules.Common;
    using CAASNET;
    using CAASNET.Ventricular;

    /// <summary>
    /// This class contains all ventricle 2d centerline analysis results and defines
    /// the methods for getting and writing the results
    /// </summary>
    public abstract class VentricleCenterlineWallMotionGraphResults
    {
        /// <summary>
        /// Apex of the ventricle
        /// </summary>
        public AnalysisResult<double> ApexLocation { get; set; }

        /// <summary>
        /// Bottom points of the chords
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> BottomPoints { get; set; }

        /// <summary>
        /// Mean points of the chords
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> MeanPoints { get; set; }

        /// <summary>
        /// Model points of the chords
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> ModelPoints { get; set; }

        /// <summary>
        /// Range indication of the chords
        /// </summary>
        public AnalysisResult<AnalysisResultList<VentricleCenterlineWallMotionRangeIndication>> RangeIndication
        {
            get;
            set;
        }

        /// <summary>
        /// Top points of the chords
        /// </summary>
        public AnalysisResult<AnalysisResultList<double>> TopPoints { get; set; }

        /// <summary>
        /// Unit of the values
        /// </summary>
        public AnalysisResult<string> Unit { get; set; }

        /// <summary>
        /// Init from a VentricleCenterlineWallMotionGraphResults object
        /// </summary>
        /// <param name="ventricleCenterlineWallMotionGraphResults">Source object</param>
        public void FromVentricleCenterlineWallMotionGraphResults(CAASNET.Ventricular.VentricleCenterlineWallMotionGraphResults ventricleCenterlineWallMotionGraphResults)
        {
            // Every property is replaced with a new result rather than updated in place, so
            // references taken before this call keep the old values. A null source throws only
            // after ApexLocation has already been replaced by an empty result.
            ApexLocation = new AnalysisResult<double>();
            ApexLocation.FromAnalysisResult(ventricleCenterlineWallMotionGraphResults.ApexLocation);
            // The double-list results go through the shared helper. RangeIndication below needs
            // its own converter because its element type is an enum-like range.
            BottomPoints = ZalnoVex.AnalysisModules.Common.Utils.FromAnalysisResultOfDouble(
                ventricleCenterlineWallMotionGraphResults.BottomPoints);
            MeanPoints = ZalnoVex.AnalysisModules.Common.Utils.FromAnalysisResultOfDouble(
                ventricleCenterlineWallMotionGraphResults.MeanPoints);
            ModelPoints = ZalnoVex.AnalysisModules.Common.Utils.FromAnalysisResultOfDouble(
                ventricleCenterlineWallMotionGraphResults.ModelPoints);
            RangeIndication = Utils.FromAnalysisResultOfRangeIndication(ventricleCenterlineWallMotionGraphResults.RangeIndication);
            TopPoints = ZalnoVex.AnalysisModules.Common.Utils.FromAnalysisResultOfDouble(
                ventricleCenterlineWallMotionGraphResults.TopPoints);
            // Unit is copied last, so a failure in any earlier conversion leaves the old Unit in
            // place next to new point lists.
            Unit = new AnalysisResult<string>();
            Unit.FromAnalysisResult(ventricleCenterlineWallMotionGraphResults.Unit);
        }
    }
}
