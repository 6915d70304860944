namespace ZalnoVex.Xva.Data
{
    using System.Drawing;
    using AnalysisModules.Common;
    using CAASNET;

    /// <summary>
    /// Derived from VentricleProjectionDataId
    /// Contains data about the ventricle in a projection
    /// So it is independent of image data
    /// </summary>
    public abstract class VentricleProjectionData : IProjectionData
    {
        /// <summary>
        /// Gets the apex of the ventricle contour in the projection.
        /// </summary>
        /// <value> The apex of the ventricle contour. </value>
        public AnalysisResult<PointF> Apex { get; private set; }

        /// <summary>
        /// Gets the cardial wall contour of the current projection.
        /// </summary>
        /// <value> The cardial wall <see cref="Contour" />. </value>
        public AnalysisResult<Contour> CardialWallContour { get; private set; }

        /// <summary>
        /// Gets the area of ventricle segmented.
        /// </summary>
        /// <value> The <see cref="Contour" />. </value>
        public AnalysisResult<Contour> Contour { get; private set; }

        /// <summary>
        /// Gets the detection type.
        /// </summary>
        /// <value> The <see cref="VentricleDetectionType" />. </value>
        public AnalysisResult<Data.VentricleDetectionType> DetectionType { get; private set; }

        /// <summary>
        /// Gets the id of the projection data.
        /// </summary>
        /// <value> The projection data id. </value>
        public string Id { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the ventricle contour is present.
        /// </summary>
        /// <value>
        /// <c>true</c> if the ventricle contour is defined in the current
        /// <see cref="ProjectionType" />; otherwise, <c>false</c>.
        /// </value>
        public bool IsContourDefined { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the second contour (epicardial/venous) contour is present.
        /// </summary>
        /// <value>
        /// <c>true</c> if the second contour is defined in the current <see cref="ProjectionType" />;
        /// otherwise, <c>false</c>.
        /// </value>
        public bool IsEpicardialWallContourDefined { get; set; }

        /// <summary>
        /// Gets or sets the type of the projection.
        /// </summary>
        /// <value> The <see cref="ProjectionType" />. </value>
        public Data.ProjectionType ProjectionType { get; set; }

        /// <summary>
        /// Gets the spline nodes used to define the ventricle
        /// </summary>
        /// <value> The <see cref="Contour" />. </value>
        public AnalysisResult<Contour> SplineNodes { get; private set; }

        /// <summary>
        /// Gets the ventricle first valve
        /// </summary>
        /// <value> The position of the ventricle first valve in the current projection </value>
        public AnalysisResult<PointF> Valve1 { get; private set; }

        /// <summary>
        /// Gets the ventricle second valve
        /// </summary>
        /// <value> The position of ventricle second valve in the current projection </value>
        public AnalysisResult<PointF> Valve2 { get; private set; }

        /// <summary>
        /// Invalidate this object.
        /// </summary>
        public void Invalidate()
        {
        }

        /// <summary>
        /// Convert this object to a VentricleProjectionData object.
        /// </summary>
        /// <param name="ventricleProjectionData">The VentricleProjectionData object to convert.</param>
        public void FromVentricleProjectionData(CAASNET.Ventricular.VentricleProjectionData ventricleProjectionData)
        {
            // Every result is replaced by a new object, not updated in place. A null source throws
            // after Apex has already been replaced, which leaves the object partly converted.
            this.Apex = new AnalysisResult<PointF>();
            this.Apex.FromAnalysisResult(ventricleProjectionData.Apex);
            this.CardialWallContour = new AnalysisResult<Contour>();
            this.CardialWallContour.FromAnalysisResult(ventricleProjectionData.CardialWallContour);
            this.Contour = new AnalysisResult<Contour>();
            this.Contour.FromAnalysisResult(ventricleProjectionData.Contour);
            // Detection type and projection type need converters because their value types differ
            // between the two namespaces. The other results copy straight across through
            // FromAnalysisResult.
            this.DetectionType = Utils.FromAnalysisResultOfDetectionType(ventricleProjectionData.DetectionType);
            // Id has a private setter, so this method is the only place shown that sets it.
            this.Id = ventricleProjectionData.Id;
            // Both flags are copied from the source, not derived from the contour results. They
            // are also publicly settable, so later changes can make them disagree with Contour and
            // CardialWallContour.
            this.IsContourDefined = ventricleProjectionData.IsContourDefined;
            this.IsEpicardialWallContourDefined = ventricleProjectionData.IsEpicardialWallContourDefined;
            this.ProjectionType = ventricleProjectionData.ProjectionType.FromProjectionType();
            this.SplineNodes = new AnalysisResult<Contour>();
            this.SplineNodes.FromAnalysisResult(ventricleProjectionData.SplineNodes);
            this.Valve1 = new AnalysisResult<PointF>();
            this.Valve1.FromAnalysisResult(ventricleProjectionData.Valve1);
            this.Valve2 = new AnalysisResult<PointF>();
            this.Valve2.FromAnalysisResult(ventricleProjectionData.Valve2);
        }


        /// <summary>
        /// Initialize static results
        /// </summary>
        public abstract void InitializeResultIds();
    }
}
