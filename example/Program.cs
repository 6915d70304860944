/*
 * Builds a biplane left-ventricle report as keyed analysis results, wraps it with one cine run's
 * image and calibration data in a LeftVentricleAnalysisResult, and prints what that result
 * exposes. It then converts a detection input to the engine's form and back, looks up two engine
 * messages, and reads one service setting. Main runs these steps in order, and the report must be
 * filled before the result object is built from it.
 */
using System;
using System.Drawing;
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisApplication.Messaging;
using ZalnoVex.AnalysisApplication.XRayImageSet;
using ZalnoVex.CAASNET.QA;
using EngineUnit = ZalnoVex.CAASNET.AnalysisResultUnit;

namespace ZalnoVex.Xva.Data.Example
{
    /// <summary>
    /// What the Xva module does with the library, in plain steps.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Unit defaults to NONE, which is what the unitless formula coefficients below rely on.
        /// </summary>
        private static void Add(ReportData data, string key, double value, EngineUnit unit = EngineUnit.NONE)
        {
            // Id repeats the key so each stored result carries its own identifier alongside its
            // value.
            data[key] = new AnalysisResult<double> { Id = key, Value = value, Unit = unit };
        }

        /// <summary>
        /// Shows a left-ventricle result, a detection input, two messages and the service settings.
        /// </summary>
        public static void Main()
        {
            // The engine's report of a biplane left-ventricle analysis.
            var ids = new LvaAnalysisResultIds();
            var report = new ReportData();
            Add(report, ids.EjectionFraction, 62.4, EngineUnit.PERCENT);
            Add(report, ids.EdVolume, 148.2, EngineUnit.ML);
            Add(report, ids.EsVolume, 55.7, EngineUnit.ML);
            // These keys are built by appending a suffix to the ids.Formula prefix, so they share
            // that prefix rather than having ids of their own.
            Add(report, ids.Formula + "EdA", 0.81);
            Add(report, ids.Formula + "EdB", 1.9);
            Add(report, ids.Formula + "EsA", 0.78);
            Add(report, ids.Formula + "EsB", -2.4);
            Add(report, ids.MassFormulaFactor, 1.05);
            Add(report, ids.MassFormulaConstant, 8.5);

            // The frontal ED/ES image sets of one cine run, its frame data and its catheter calibration.
            var patient = new PatientData { Height = 176, Weight = 82, AgeAsString = "058Y" };
            // Both arrays hold four values, one per frame, matching the FrameCount of 4 in the two
            // ImageSetData objects below.
            var run = new InMemoryXRayImageSet("run1.dcm", "3", patient, new[] { 30.0, 30.0, 30.5, 31.0 }, new[] { 0.0, 0.5, 1.0, 1.0 });
            // ContourFrameNumber must lie within FrameCount: here ED uses frame 2 and ES frame 4,
            // the last of four.
            var edData = new ImageSetData { FrameCount = 4, ContourFrameNumber = 2, CountourAvailable = true };
            var esData = new ImageSetData { FrameCount = 4, ContourFrameNumber = 4, CountourAvailable = true };
            var calibration = new Calibration { VerticalCF = 0.1875, ObjectMethod = "Catheter", ObjectType = "Curved", ObjectSize = 6 };
            // The same run object is passed twice, supplying both the ED and the ES image set from
            // one cine run.
            var container = new VentricleAnalysisResultContainer(true, false, false, run, run, null, null, edData, esData, null, null, calibration, null);

            var result = new LeftVentricleAnalysisResult(report, ids, container);
            Console.WriteLine("Ejection fraction: {0} %", result.EjectionFraction);
            Console.WriteLine("ED volume: {0} ml, ES volume: {1} ml", result.EDVolume, result.ESVolume);
            // The 0.00 format rounds to two decimals, so 1.9876 prints as 1.99.
            Console.WriteLine("Body surface area: {0:0.00} m2", result.BodySurfaceArea);
            Console.WriteLine("Formula:\n{0}", result.Formula);
            Console.WriteLine("Mass formula: {0}", result.MassRegresionFormula);
            VentricleOrientationResult rao = result.RaoResult;
            Console.WriteLine("RAO: ED frame {0}, ES frame {1}, rotation {2}, angulation {3}", rao.EDFrame, rao.ESFrame, rao.Rotation, rao.Angulation);
            Console.WriteLine("RAO calibration: {0}, {1}, {2}", rao.CalibrationFactor, rao.CalibrationMethod, rao.CalibrationObjectSize);

            // An automatic detection input to the engine and back.
            var input = new VentricleDetectionInput { DetectionType = VentricleDetectionType.Auto, Valve1 = new PointF(210, 300), Valve2 = new PointF(260, 280), Apex = new PointF(420, 390) };
            var returned = new VentricleDetectionInput();
            // A fresh object is filled from the converted input, so the printed values show what
            // survives the conversion both ways.
            returned.FromVentricleDetectionInput(input.ToVentricleDetectionInput());
            Console.WriteLine("Detection input {0}, contour present: {1}", returned.DetectionType, returned.ContourPresent());

            // Two of the engine's messages.
            foreach (string messageId in new[] { "WarningNoHeartRateValue", "ErrorValveOrApexTooClose" })
            {
                // The message type comes back through the out parameter, together with the
                // translated text.
                string text = MessageUtils.Instance.GetTranslatedMessage(messageId, out MessageType type);
                Console.WriteLine("{0}: {1}: {2}", messageId, type, text);
            }

            // The settings are looked up by the module name Xva.
            Console.WriteLine("Smooth factor: {0}", ServiceSettingsUtils.GetServiceSettings("Xva").SmoothFactor);
        }
    }
}
