/*
 * Checks how the result classes turn engine report data into display values. ReportData, Container
 * and ImageSet come from TestData through the static import. The aliases keep engine types
 * (CAASNET units, result lists, stat types) apart from the application enums of the same name that
 * the results expose. Most tests pair a filled-in case with a missing or incomplete one, pinning
 * the fallbacks: "-" for text, null for numbers and NONE for units.
 */
using ZalnoVex.AnalysisApplication.Common;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.CAASNET.QA;
using Xunit;
using static ZalnoVex.Xva.Data.Tests.TestData;
using EngineUnit = ZalnoVex.CAASNET.AnalysisResultUnit;
using ReportList = ZalnoVex.CAASNET.QA.AnalysisResultList<double>;
using EngineStatType = ZalnoVex.CAASNET.Ventricular.VentricleArterialStatType;

namespace ZalnoVex.Xva.Data.Tests
{
    /// <summary>
    /// Jobs 1-4: results, orientation and calibration display.
    /// </summary>
    public class ResultTests
    {
        /// <summary>
        /// Shared ID sets; report keys are built from their properties, sometimes with suffixes
        /// such as "EdA" or "LAD.1" appended.
        /// </summary>
        private static readonly RvaAnalysisResultIds Rva = new RvaAnalysisResultIds();
        private static readonly LvaAnalysisResultIds Lva = new LvaAnalysisResultIds();

        /// <summary>
        /// Adds end-diastolic regression coefficients A and B, plus C only when given, under keys
        /// like Formula + "EdA". Example: Formula(Rva, 0.8, 5.2, 1.1) yields three entries, ready
        /// for further chained Add calls.
        /// </summary>
        private static ReportData Formula(BaseAnalysisResultIds ids, double edA, double edB, double? edC = null)
        {
            var data = new ReportData().Add(ids.Formula + "EdA", edA).Add(ids.Formula + "EdB", edB);
            return edC.HasValue ? data.Add(ids.Formula + "EdC", edC.Value) : data;
        }

        #region Job 1: right ventricle

        [Fact]
        public void RightVentricleResultsFromReport()
        {
            // Both ED and ES coefficient pairs are present and the container is not mono-formula,
            // so the expected formula text has two lines joined by "\n". No stroke volume is
            // added, so StrokeVolume must be null rather than 0.
            var data = new ReportData()
                .Add(Rva.EjectionFraction, 55.0, EngineUnit.PERCENT)
                .Add(Rva.EdVolume, 150.0, EngineUnit.ML)
                .Add(Rva.EsVolume, 67.5, EngineUnit.ML)
                .Add(Rva.Formula + "EdA", 0.8).Add(Rva.Formula + "EdB", 5.2)
                .Add(Rva.Formula + "EsA", 0.9).Add(Rva.Formula + "EsB", 3.1);

            var result = new VentricleAnalysisResult(data, Rva, Container(ImageSet("ed.dcm")));

            Assert.Equal(55.0, result.EjectionFraction);
            Assert.Equal(150.0, result.EDVolume);
            Assert.Equal(67.5, result.ESVolume);
            Assert.Null(result.StrokeVolume);
            Assert.Equal("EDV = 0.8 * Vcalc + 5.2\nESV = 0.9 * Vcalc + 3.1", result.Formula);
            // BodySurfaceArea is derived from the height (180) and weight of the default ImageSet
            // and compared to four decimals.
            Assert.Equal(1.9964, result.BodySurfaceArea.Value, 4);
            Assert.Equal(180, result.PatientHeight);
            Assert.Equal("063Y", result.PatientAge);
        }

        [Fact]
        public void VolumeIndexUnitsOnlyWithTheIndex()
        {
            var data = new ReportData()
                .Add(Rva.EdFrontalArea, 40.0, EngineUnit.CM2)
                .Add(Rva.EdVolumeIndex, 75.0, EngineUnit.ML_PER_M2)
                .Add(Rva.EsVolume, 67.5, EngineUnit.ML);
            // The entry has a value but IsEmpty is set, so the result must treat it as absent:
            // null value and NONE unit.
            data[Rva.StrokeVolumeIndex] = new CAASNET.QA.AnalysisResult<double> { Value = 41.0, Unit = EngineUnit.ML_PER_M2, IsEmpty = true };

            var result = new VentricleAnalysisResult(data, Rva, Container());

            // Volume units come only from index entries. ED gets ML_PER_M2 from its index, while
            // ES has only a plain ML volume and therefore reports NONE.
            Assert.Equal(AnalysisResultUnit.CM2, result.AreaUnit);
            Assert.Equal(AnalysisResultUnit.ML_PER_M2, result.EDVolumeUnit);
            Assert.Equal(AnalysisResultUnit.NONE, result.ESVolumeUnit);
            Assert.Null(result.StrokeVolumeIndex);
            Assert.Equal(AnalysisResultUnit.NONE, result.StrokeVolumeUnit);
        }

        [Fact]
        public void BodySurfaceAreaOnlyWithHeightAndWeight()
        {
            // A weight of 0 must suppress the surface-area calculation rather than produce a
            // value.
            var result = new VentricleAnalysisResult(new ReportData(), Rva, Container(ImageSet("ed.dcm", weight: 0)));

            Assert.Null(result.BodySurfaceArea);
        }

        [Fact]
        public void OrientationResultsOnlyForPlanesWithImageSets()
        {
            // The first Container argument is the frontal ED image set, which feeds RaoResult, and
            // lateralEd feeds LaoResult. A plane without an image set gets no orientation result.
            var frontal = new VentricleAnalysisResult(new ReportData(), Rva, Container(ImageSet("ed.dcm")));
            var lateral = new VentricleAnalysisResult(new ReportData(), Rva, Container(lateralEd: ImageSet("lat.dcm")));

            Assert.NotNull(frontal.RaoResult);
            Assert.Null(frontal.LaoResult);
            Assert.Null(lateral.RaoResult);
            Assert.Equal("lat.dcm", lateral.LaoResult.EDFilename);
        }

        [Fact]
        public void FormulaText()
        {
            // In mono-formula mode one "V =" line is built. C = 1.1 is appended as " ^1.1", C = 1
            // is left out, and a negative B becomes " - 5.2" (the expected text has two spaces
            // before the minus). A lone A without B yields "-".
            Assert.Equal("V = 0.8 * Vcalc ^1.1 + 5.2", new VentricleAnalysisResult(Formula(Rva, 0.8, 5.2, 1.1), Rva, Container(monoFormula: true)).Formula);
            Assert.Equal("V = 0.8 * Vcalc  - 5.2", new VentricleAnalysisResult(Formula(Rva, 0.8, -5.2, 1), Rva, Container(monoFormula: true)).Formula);
            Assert.Equal("-", new VentricleAnalysisResult(new ReportData().Add(Rva.Formula + "EdA", 0.8), Rva, Container()).Formula);
        }

        [Fact]
        public void FormulaWarningKeptOnlyWithAFormula()
        {
            // A formula warning is kept only when formula coefficients exist; the same warning
            // with empty data gives false.
            Assert.True(new VentricleAnalysisResult(Formula(Rva, 0.8, 5.2), Rva, Container(formulaWarning: true)).FormulaWarning);
            Assert.False(new VentricleAnalysisResult(new ReportData(), Rva, Container(formulaWarning: true)).FormulaWarning);
        }

        [Fact]
        public void CenterlineExtentsAndTerritorialResults()
        {
            // Extent keys are prefix + artery + field name, and territorial keys are prefix +
            // artery + "." + index. The expected results place Hypokinetic LAD.1 in OppType
            // (leaving Type None), Hyperkinetic RCA.2 in Type, MLAD.4 severity in TypeSeverity and
            // MRCA.7 severity in OppTypeSeverity. Extents that are absent read as 0.
            var data = new ReportData()
                .Add(Rva.CenterlineExtentHyperkinectic + "LAD-start chord number", 10)
                .Add(Rva.CenterlineExtentHyperkinectic + "LAD-end chord number", 25)
                .Add(Rva.CenterlineExtentHyperkinectic + "LAD-chord length", 16)
                .Add(Rva.CenterlineExtentAkinectic + "RCA-start chord number", 60)
                .Add(Rva.TerritorialType + "LAD.1", EngineStatType.Hypokinetic)
                .Add(Rva.TerritorialTypeSeverity + "LAD.1", -2.5)
                .Add(Rva.TerritorialType + "RCA.2", EngineStatType.Hyperkinetic)
                .Add(Rva.TerritorialTypeSeverity + "MLAD.4", 1.5)
                .Add(Rva.TerritorialTypeSeverity + "MRCA.7", 3.5);

            var centerline = new VentricleAnalysisResult(data, Rva, Container()).CenterlineAnalysisResult;

            Assert.Equal(new double[] { 10, 25, 16 }, new[] { centerline.LAD.Hyperkinectic.Start, centerline.LAD.Hyperkinectic.End, centerline.LAD.Hyperkinectic.Length });
            Assert.Equal(60, centerline.RCA.Akinectic.Start);
            Assert.Equal(0, centerline.RCA.Hyperkinectic.Start);
            Assert.Equal(VentricleArterialStatType.None, centerline.TeritorrialLAD.Type);
            Assert.Equal(VentricleArterialStatType.Hypokinetic, centerline.TeritorrialLAD.OppType);
            Assert.Equal(-2.5, centerline.TeritorrialLAD.OppTypeSeverity);
            Assert.Equal(VentricleArterialStatType.Hyperkinetic, centerline.TeritorrialRCA.Type);
            Assert.Equal(1.5, centerline.TeritorrialMultiLAD.TypeSeverity);
            Assert.Equal(3.5, centerline.TeritorrialMultiRCA.OppTypeSeverity);
        }

        #endregion Job 1: right ventricle

        #region Job 2: left ventricle

        [Fact]
        public void LeftVentricleResultsFromReport()
        {
            var data = Formula(Lva, 0.8, 5.2)
                .Add(Lva.EjectionFraction, 60.0)
                .Add(Lva.EDLongAxis, 9.1).Add(Lva.ESLongAxis, 7.4)
                .Add(Lva.WallThickness, 11.0).Add(Lva.WallVolume, 120.0).Add(Lva.WallMass, 126.0).Add(Lva.WallStress, 180.0)
                .Add(Lva.MassFormulaFactor, 1.05).Add(Lva.MassFormulaConstant, 12.5)
                .Add(Lva.RegionalMotion, new ReportList { 1, 2, 3, 4, 5 })
                .Add(Lva.SlagerAnteriorMarker, new ReportList { 11, 12, 13 })
                .Add(Lva.SlagerPosteriorMarker, new ReportList { 21, 22, 23 });

            // The mono-formula container is needed here because only ED coefficients are present.
            var result = new LeftVentricleAnalysisResult(data, Lva, Container(ImageSet("ed.dcm"), monoFormula: true));

            Assert.Equal(60.0, result.EjectionFraction);
            Assert.Equal(new double?[] { 9.1, 7.4, 11.0, 120.0, 126.0, 180.0 },
                new[] { result.EDLongAxisLength, result.ESLongAxisLength, result.WallThickness, result.WallVolumne, result.WallMass, result.WallStress });
            Assert.Equal("V = 0.8 * Vcalc + 5.2", result.Formula);
            // The mass line is built from the factor and constant in the same "a * Mcalc + b" form
            // as the volume line.
            Assert.Equal("M = 1.05 * Mcalc + 12.5", result.MassRegresionFormula);
            var regional = result.RegionalAnalysisResult;
            // The five regional values map in list order to the five segments.
            Assert.Equal(new double[] { 1, 2, 3, 4, 5 }, new[] { regional.AnteroBasal, regional.AnteroLateral, regional.Apical, regional.Diaphragmatic, regional.PosteroBasal });
            var slager = result.SlagerAnalysisResult;
            // Slager takes the first two anterior markers, then the posterior markers in reverse.
            // Example: anterior {11, 12, 13} and posterior {21, 22, 23} give 11, 12, 23, 22, 21.
            Assert.Equal(new double[] { 11, 12, 23, 22, 21 }, new[] { slager.AnteroBasal, slager.AnteroLateral, slager.Apical, slager.Diaphragmatic, slager.PosteroBasal });
        }

        [Fact]
        public void LeftVentricleFormulasNeedTheirValues()
        {
            // The mass constant without its factor gives "-". ED-only volume coefficients without
            // mono-formula mode also give "-", unlike the right-ventricle case that had ES
            // coefficients too.
            var data = Formula(Lva, 0.8, 5.2).Add(Lva.MassFormulaConstant, 12.5);

            var result = new LeftVentricleAnalysisResult(data, Lva, Container());

            Assert.Equal("-", result.MassRegresionFormula);
            Assert.Equal("-", result.Formula);
        }

        [Fact]
        public void RegionalAndSlagerValuesOnlyFromFullLists()
        {
            // Four regional values, two anterior and four posterior markers are all the wrong
            // counts, so every segment must stay 0 rather than be filled in part.
            var data = new ReportData()
                .Add(Lva.RegionalMotion, new ReportList { 1, 2, 3, 4 })
                .Add(Lva.SlagerAnteriorMarker, new ReportList { 11, 12 })
                .Add(Lva.SlagerPosteriorMarker, new ReportList { 21, 22, 23, 24 });

            var result = new LeftVentricleAnalysisResult(data, Lva, Container());

            Assert.Equal(0, result.RegionalAnalysisResult.AnteroBasal);
            Assert.Equal(0, result.SlagerAnalysisResult.AnteroBasal);
            Assert.Equal(0, result.SlagerAnalysisResult.PosteroBasal);
        }

        #endregion Job 2: left ventricle

        #region Job 3: orientation

        [Fact]
        public void OrientationDisplay()
        {
            var imageSet = ImageSet("ed.dcm");
            // ED has a contour available, so its frame text uses contour frame 2, giving "2 / 3".
            // ES has none, so its zero-based current frame 0 is expected to show as "1 / 3".
            var edData = new ImageSetData { FrameCount = 3, ContourFrameNumber = 2, CurrentFrameNumber = 3, CountourAvailable = true };
            var esData = new ImageSetData { FrameCount = 3, ContourFrameNumber = 3, CurrentFrameNumber = 0 };
            var calibration = new Calibration { VerticalCF = 0.25, ObjectMethod = "Catheter", ObjectType = "Curved", ObjectSize = 6 };

            var result = new VentricleOrientationResult(imageSet, imageSet, edData, esData, calibration);

            Assert.Equal("ed.dcm", result.EDFilename);
            Assert.Equal("2 / 3", result.EDFrame);
            Assert.Equal("1 / 3", result.ESFrame);
            // Rotation, angulation and series number come from the default ImageSet.
            Assert.Equal(31.5, result.Rotation);
            Assert.Equal(-19.5, result.Angulation);
            Assert.Equal("7", result.SeriesNumber);
            // The factor is shown with four decimals. The method is shown with its object type in
            // parentheses, and a catheter size is shown with one decimal and the unit F.
            Assert.Equal("0.2500 mm/pixel", result.CalibrationFactor);
            Assert.Equal("Catheter (Curved)", result.CalibrationMethod);
            Assert.Equal("6.0 F", result.CalibrationObjectSize);
        }

        [Fact]
        public void OrientationCalibrationText()
        {
            var imageSet = ImageSet("ed.dcm");
            // Builds results with only an ED image set and a Straight object type, so only method
            // and size vary between cases.
            VentricleOrientationResult Result(string method, double size) => new VentricleOrientationResult(imageSet, null, null, null,
                new Calibration { VerticalCF = 0.25, ObjectMethod = method, ObjectType = "Straight", ObjectSize = size });

            // Manual calibration shows no object type. A sphere size is shown in mm, and a size of
            // 0 becomes "-".
            Assert.Equal("Manual", Result("Manual", 0).CalibrationMethod);
            Assert.Equal("Sphere (Straight)", Result("Sphere", 0).CalibrationMethod);
            Assert.Equal("20.0 mm", Result("Sphere", 20).CalibrationObjectSize);
            Assert.Equal("-", Result("Sphere", 0).CalibrationObjectSize);
            // With no calibration at all the method is "-". With no image sets, the text fields
            // become "-" and the angles null, never 0.
            Assert.Equal("-", new VentricleOrientationResult(imageSet, null, null, null, null).CalibrationMethod);
            var empty = new VentricleOrientationResult(null, null, null, null, null);
            Assert.Equal("-", empty.EDFilename);
            Assert.Equal("-", empty.ESFrame);
            Assert.Null(empty.Rotation);
            Assert.Null(empty.Angulation);
        }

        #endregion Job 3: orientation

        #region Job 4: calibration

        [Fact]
        public void CalibrationDisplay()
        {
            // Example: a Catheter of size 6 gives "6.0 F" and a Distance of 50 gives "50.0 mm".
            // The combined string joins method and size with a space.
            var frontal = new Calibration { VerticalCF = 0.1234, ObjectMethod = "Catheter", ObjectSize = 6 };
            var lateral = new Calibration { VerticalCF = 0.2, ObjectMethod = "Distance", ObjectSize = 50 };

            var result = new CalibrationResult(frontal, lateral);

            Assert.Equal("Catheter", result.FrontalCalibrationType);
            Assert.Equal("0.1234 mm/pixel", result.FrontalCalibrationFactorString);
            Assert.Equal(ManualCalibrationMethodType.Catheter, result.FrontalCalibrationMethodType);
            Assert.Equal("6.0 F", result.FrontalCalibrationObjectSizeString);
            Assert.Equal("F", result.FrontalCalibrationObjectSizeUnit);
            Assert.Equal("Catheter 6.0 F", result.FrontalCalibrationTypeObjectSizeString);
            Assert.Equal("50.0 mm", result.LateralCalibrationObjectSizeString);
            Assert.Equal("mm", result.LateralCalibrationObjectSizeUnit);
            Assert.Equal("Distance 50.0 mm", result.LateralCalibrationTypeObjectSizeString);
        }

        [Fact]
        public void CalibrationDisplayWithoutSize()
        {
            var manual = new Calibration { VerticalCF = 0.2, ObjectMethod = "Manual", ObjectSize = 5 };

            // A null frontal calibration yields "-" text and an empty unit. Manual lateral
            // calibration ignores its ObjectSize of 5, so the combined string is just "Manual".
            var result = new CalibrationResult(null, manual);

            Assert.Equal("-", result.FrontalCalibrationFactorString);
            Assert.Equal("-", result.FrontalCalibrationObjectSizeString);
            Assert.Equal("", result.FrontalCalibrationObjectSizeUnit);
            Assert.Equal("-", result.LateralCalibrationObjectSizeString);
            Assert.Equal("", result.LateralCalibrationObjectSizeUnit);
            Assert.Equal("Manual", result.LateralCalibrationTypeObjectSizeString);
        }

        #endregion Job 4: calibration
    }
}
