/*
 * Builds test fixtures: a chainable extension that fills a ReportData with typed AnalysisResult
 * entries, an in-memory X-ray image set with fixed patient data, and a
 * VentricleAnalysisResultContainer around optional image sets.
 */
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisApplication.ImageSet;
using ZalnoVex.AnalysisApplication.XRayImageSet;
using ZalnoVex.CAASNET.QA;
using EngineUnit = ZalnoVex.CAASNET.AnalysisResultUnit;

namespace ZalnoVex.Xva.Data.Tests
{
    /// <summary>
    /// Reports, image sets and containers as the Xva module hands them in.
    /// </summary>
    internal static class TestData
    {
        internal static ReportData Add<T>(this ReportData data, string key, T value, EngineUnit unit = EngineUnit.NONE)
        {
            // Assigning through the indexer replaces any earlier entry with the same key, and
            // returning the same data lets calls chain, e.g. data.Add("a", 1.0).Add("b", 2).
            data[key] = new AnalysisResult<T> { Id = key, Value = value, Unit = unit };
            return data;
        }

        internal static IImageSet ImageSet(string fileName, double height = 180, double weight = 80)
        {
            var patient = new PatientData { Height = height, Weight = weight, AgeAsString = "063Y" };
            // Only the file name, height and weight vary per call; every other value is the same
            // for each image set.
            return new InMemoryXRayImageSet(fileName, "7", patient, new[] { 30.0, 31.5, 33.0 }, new[] { -20.0, -19.5, -19.0 });
        }

        internal static VentricleAnalysisResultContainer Container(IImageSet frontalEd = null, IImageSet lateralEd = null,
            bool monoFormula = false, bool formulaWarning = false, Calibration frontalCalibration = null)
        {
            var data = new ImageSetData { FrameCount = 3, ContourFrameNumber = 2, CountourAvailable = true };
            // The one ImageSetData object fills two argument slots, so both share a single
            // instance.
            return new VentricleAnalysisResultContainer(true, monoFormula, formulaWarning, frontalEd, null, lateralEd, null,
                data, null, data, null, frontalCalibration, null);
        }
    }
}
