/*
 * Declares the contracts that the ventricle analysis front end works through: a session interface
 * for marking, detecting, correcting and removing contours on image frames, exporting results and
 * raising view-change and update events, and a narrower analysis interface that the session
 * exposes through its Analysis property. Frames are placed into the four non-None ProjectionType
 * slots, and an orientation enum classifies an image set's plane.
 */
namespace ZalnoVex.Xva.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using ApplicationCommon = ZalnoVex.AnalysisApplication.Common;
    using ZalnoVex.AnalysisApplication.BaseAnalysisModules;
    using ZalnoVex.AnalysisApplication.ImageSet;
    using ZalnoVex.AnalysisModules.Common;
    using ZalnoVex.CAASNET.XACineUtil;
    using ZalnoVex.Graph.Data;
    using ZalnoVex.Graph.Settings;

    /// <summary>
    /// Extending INotifyPropertyChanged lets bound views observe the session's properties alongside
    /// the explicit events declared below.
    /// </summary>
    public interface IXvaSession : INotifyPropertyChanged
    {
        void DeleteContour(IImageFrame frame);
        void DeleteAllContours();
        /// <summary>
        /// The defaults for handleWarnings and showMessages are compiled into each call site, so
        /// changing them requires rebuilding the callers.
        /// </summary>
        bool DetectContour(IImageFrame frame, VentricleDetectionInput detectionInput, bool handleWarnings = true, bool showMessages = true);
        bool CorrectContour(IImageFrame frame, AnalysisCorrectionType correctionMethod, VentricleContourInput correctInput);
        PlaneType GetAutoPlaneDetection(IImageFrame frame);
        IImageFrame GetFrame(ProjectionType projectionType);
        ProjectionType GetProjection(IImageFrame frame);
        VentricleDetectionType GetVentricleDetectionType(IImageFrame frame);
        Boolean IsFrameMarkable(IImageFrame frame, ProjectionType projectionType, ApplicationCommon.Calibration calibration);
        /// <summary>
        /// The dictionary is keyed by ProjectionType, so a single call can hold at most one frame
        /// per projection.
        /// </summary>
        Boolean AreFramesMarkable(Dictionary<ProjectionType, IImageFrame> frames, ApplicationCommon.Calibration calibration);
        void RemoveFrame(IImageFrame frame);
        bool SmoothContour(IImageFrame frame);
        void SwapPhases();
        void SwapPlanes();
        void UpdateAnalysisInfo(VentricleAnalysisInfo ventricleAnalysisInfo, bool silent = false);
        bool MarkFrame(IImageFrame frame, ProjectionType projectionType);
        bool IsFrameMarked(IImageFrame imageFrame);
        GraphData GetData(GraphDataType type);
        GraphControlSettings GetSettings(GraphDataType type);
        void RemoveAlreadyMarkedFrame(ProjectionType projectionType);
        string GetRegresionMethodName();
        bool SaveXml(string fileName);
        bool SaveCsv(string fileName);
        void SetResults(bool hasResults, bool formulaWarning = false);
        void SetProjectionData(ProjectionType type, ImageSetData data);
        void Close();
        void InitializeAnalysisInfo(IImageSet imageSet);
        ImageSetData GetImageSetData(ProjectionType type);
        /// <summary>
        /// edFrame and esFrame are passed by ref, so the caller's variables must be assigned before
        /// the call and may be overwritten; progress is reported through the callback.
        /// </summary>
        bool GetAutoEdEsFrames(IImageSet imageSet, ref short edFrame, ref short esFrame, ProgressDelegate callBackFunction);
        void UpdateCalibrationRequirement();
        IVentricleAnalysis Analysis { get; }
        VentricleGraphData GraphData { get; }
        VentricleAnalysisInfo AnalysisInfo { get; }
        VentricleSettings VentricleSettings { get; }
        bool IsBiplane { get; }
        bool IsMonoPlane { get; }
        Version Version { get; }
        bool IsResultsAvailable { get; }
        event EventHandler<AnalysisApplicationModuleEventArgs> RequestViewChange;
        event EventHandler AnalysesUpdated;
        void TriggerRequestViewChange(AnalysisApplicationModuleEventArgs e);
        /// <summary>
        /// The four ImageSetData properties cover the same four projection slots that
        /// SetProjectionData and GetImageSetData address by ProjectionType.
        /// </summary>
        VentricleAnalysisResult VentricleAnalysisResult { set; get; }
        ImageSetData FrontalEdData { set; get; }
        ImageSetData FrontalEsData { set; get; }
        ImageSetData LateralEdData { set; get; }
        ImageSetData LateralEsData { set; get; }
        Dictionary<VentricleResultPage, bool> ResultPageErrors { set; get; }
        AnalysisModuleType AnalysisType { get; }
        LogHelper LogHelper { get; }
        Dictionary<String, String> AdReportData { set; get; }
        /// <summary>
        /// Calibration state is exposed per plane, not per projection, so both phases of a plane
        /// share one value.
        /// </summary>
        ApplicationCommon.CalStateInfo FrontalCalStateInfo { get; }
        ApplicationCommon.CalStateInfo LateralCalStateInfo { get; }
        bool IsLva { get; }
        event EventHandler VentricleSettingsUpdated;
    }

    /// <summary>
    /// Xva interface for <see cref="VentricleAnalysis"/>.
    /// </summary>
    public interface IVentricleAnalysis
    {
        void AddFrame(IImageFrame frame, ProjectionType projectionType);
        bool CalculateAnalysisResults();
        bool DetectContour(IImageFrame frame, VentricleDetectionInput detectionInput);
        /// <summary>
        /// Follows the try pattern: the result comes back through the out parameter together with a
        /// bool. Frames are identified here by a string id, whereas the session uses IImageFrame.
        /// </summary>
        bool GetProjectionData(string frameId, out VentricleProjectionData projectionData);
        VentricleAnalysisInfo AnalysisInfo { get; }
        void RemoveProjectionData(string frameId);
        void SwapPhases();
        void SwapPlanes();
        bool IsBiplaneAnalysis { get; }
        bool IsMonoPlaneAnalysis { get; }
    }

    /// <summary>
    /// Uses NotDetermined rather than None for the undecided case, unlike PlaneType, so the two
    /// enums do not map one-to-one.
    /// </summary>
    public enum ImageSetOrientation
    {
        Frontal,
        Lateral,
        NotDetermined
    }
}
