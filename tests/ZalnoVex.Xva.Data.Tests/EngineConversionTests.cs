/*
 * Checks the conversions between this library's ventricle types and the engine's types, in both
 * directions. The helpers at the top build fixtures: three distinct points, contours of a chosen
 * size, engine results with fixed metadata, engine lists, and a recorder of PropertyChanged names.
 * Each test fills one side, converts it with a To… or From… method, and asserts on the other side.
 * Assert.Same checks that contours, chords and lists are handed over by reference, while
 * Assert.Equal checks values, units, empty values and the order of change notifications. The last
 * test walks every enum member through the engine and back by name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using ZalnoVex.CAASNET;
using Xunit;
using Engine = ZalnoVex.CAASNET.Ventricular;
using ModuleUnit = ZalnoVex.AnalysisModules.Common.AnalysisResultUnit;
using QA = ZalnoVex.CAASNET.QA;

namespace ZalnoVex.Xva.Data.Tests
{
    /// <summary>
    /// Jobs 9-14: conversions to and from the analysis engine.
    /// </summary>
    public class EngineConversionTests
    {
        /// <summary>
        /// The three points differ in both coordinates, so a converter that swaps Valve1, Valve2
        /// and Apex fails the tuple asserts that compare against (A, B, C).
        /// </summary>
        private static readonly PointF A = new PointF(1, 2);
        private static readonly PointF B = new PointF(3, 4);
        private static readonly PointF C = new PointF(5, 6);

        /// <summary>
        /// Builds a contour of count points at (i, 2i); for example, Points(3) gives (0,0), (1,2)
        /// and (2,4). The count is what ContourPresentRules varies, and distinct counts keep
        /// fixtures apart when a test reads one back.
        /// </summary>
        private static Contour Points(int count)
        {
            var contour = new Contour();
            for (int i = 0; i < count; i++)
            {
                contour.Points.Add(new PointF(i, i * 2));
            }

            return contour;
        }

        /// <summary>
        /// Every result carries Id "id", IsDerived true, ShortDescription "short" and the engine
        /// unit MM, so a test can see that the metadata crossed over and that MM became the
        /// module's MM. emptyValue defaults to default(T), so pass it explicitly when Value and
        /// EmptyValue must be told apart.
        /// </summary>
        private static QA.AnalysisResult<T> Result<T>(T value, T emptyValue = default(T)) =>
            new QA.AnalysisResult<T> { Id = "id", IsDerived = true, ShortDescription = "short", Unit = CAASNET.AnalysisResultUnit.MM, Value = value, EmptyValue = emptyValue };

        /// <summary>
        /// With no arguments this returns an empty engine list, which KineseResultsFromTheEngine
        /// uses to check that an empty list stays empty.
        /// </summary>
        private static QA.AnalysisResultList<T> List<T>(params T[] items)
        {
            var list = new QA.AnalysisResultList<T>();
            list.AddRange(items);
            return list;
        }

        /// <summary>
        /// The handler is attached before change runs, and each raised name is appended in order,
        /// duplicates included. Callers compare the result to an exact sequence, so both the order
        /// and the number of notifications are asserted.
        /// </summary>
        private static List<string> PropertyChanges(INotifyPropertyChanged source, Action change)
        {
            var names = new List<string>();
            source.PropertyChanged += (sender, e) => names.Add(e.PropertyName);
            change();
            return names;
        }

        #region Job 9: detection input

        [Fact]
        public void DetectionInputToEngineAndBack()
        {
            // An Auto input carries the two valves and the apex; no contour is set on it.
            var auto = new VentricleDetectionInput { DetectionType = VentricleDetectionType.Auto, Valve1 = A, Valve2 = B, Apex = C }.ToVentricleDetectionInput();
            Assert.Equal((Engine.VentricleDetectionType.Auto, A, B, C), (auto.DetectionType, auto.Valve1, auto.Valve2, auto.Apex));

            var contour = Points(5);
            // A Manual input hands its contour over by reference; Assert.Same fails if the
            // converter copies it.
            var manual = new VentricleDetectionInput { DetectionType = VentricleDetectionType.Manual, Valve1 = A, Valve2 = B, Contour = contour }.ToVentricleDetectionInput();
            Assert.Equal((Engine.VentricleDetectionType.Manual, A, B), (manual.DetectionType, manual.Valve1, manual.Valve2));
            Assert.Same(contour, manual.Contour);

            var nodes = Points(4);
            var spline = new VentricleDetectionInput { DetectionType = VentricleDetectionType.Spline, Valve1 = A, Valve2 = B, Apex = C, Contour = contour, SplineNodes = nodes }.ToVentricleDetectionInput();
            Assert.Equal((Engine.VentricleDetectionType.Spline, A, B, C), (spline.DetectionType, spline.Valve1, spline.Valve2, spline.Apex));
            Assert.Same(contour, spline.Contour);
            Assert.Same(nodes, spline.SplineNodes);

            // A default-constructed input is expected to convert to null rather than to an engine
            // input.
            Assert.Null(new VentricleDetectionInput().ToVentricleDetectionInput());

            var back = new VentricleDetectionInput();
            // The reverse conversion fills an existing object and must restore the type, the
            // points and both contour references from the Spline input above.
            back.FromVentricleDetectionInput(spline);
            Assert.Equal((VentricleDetectionType.Spline, A, B, C), (back.DetectionType, back.Valve1, back.Valve2, back.Apex));
            Assert.Same(contour, back.Contour);
            Assert.Same(nodes, back.SplineNodes);
        }

        [Fact]
        public void ContourPresentRules()
        {
            // The rules asserted below: Auto needs an apex other than the default point, Manual
            // needs a contour with at least one point, and Spline needs at least three spline
            // nodes, so two nodes fail and three pass. A Spline input with no nodes is also
            // expected to report false.
            Assert.False(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Auto }.ContourPresent());
            Assert.True(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Auto, Apex = C }.ContourPresent());
            Assert.False(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Manual, Contour = new Contour() }.ContourPresent());
            Assert.True(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Manual, Contour = Points(1) }.ContourPresent());
            Assert.False(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Spline }.ContourPresent());
            Assert.False(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Spline, SplineNodes = Points(2) }.ContourPresent());
            Assert.True(new VentricleDetectionInput { DetectionType = VentricleDetectionType.Spline, SplineNodes = Points(3) }.ContourPresent());
        }

        #endregion Job 9: detection input

        #region Job 10: contours

        [Fact]
        public void ContoursFromTheEngine()
        {
            // Ventricle gets ten more points than SplinePoints, so the two contours of one phase
            // are different objects with different sizes.
            Engine.VentricleContour Phase(Engine.VentricleDetectionType type, int points) => new Engine.VentricleContour
            {
                Apex = C, Valve1 = A, Valve2 = B, DetectionType = type, SplinePoints = Points(points), Ventricle = Points(points + 10)
            };
            var chord = new LineF(A, B);
            // Each phase gets a different detection type, LateralEs getting None, so a mix-up
            // between the four phases shows in the array compare below.
            var engine = new Engine.VentricleContourData
            {
                FrontalEd = Phase(Engine.VentricleDetectionType.Auto, 1),
                FrontalEs = Phase(Engine.VentricleDetectionType.Manual, 2),
                LateralEd = Phase(Engine.VentricleDetectionType.Spline, 3),
                LateralEs = Phase(Engine.VentricleDetectionType.None, 4),
                CenterlineWallMotionData = new Engine.CenterlineWallMotionData
                {
                    CenterlineChords = new List<Engine.VentricleWallMotionChord>
                    {
                        new Engine.VentricleWallMotionChord { CenterlineChord = chord, CenterlineChordRange = Engine.VentricleWallMotionChordRange.AboveRange }
                    },
                    CenterlineChordsIndicators = new List<Engine.VentricleWallMotionIndicator> { new Engine.VentricleWallMotionIndicator("50", C) },
                    CenterlineContour = Points(7)
                }
            };

            var data = new VentricleContourData();
            data.FromVentricleContourData(engine);

            Assert.Equal(new[] { VentricleDetectionType.Auto, VentricleDetectionType.Manual, VentricleDetectionType.Spline, VentricleDetectionType.None },
                new[] { data.FrontalEd.DetectionType, data.FrontalEs.DetectionType, data.LateralEd.DetectionType, data.LateralEs.DetectionType });
            Assert.Equal((C, A, B), (data.LateralEs.Apex, data.LateralEs.Valve1, data.LateralEs.Valve2));
            Assert.Same(engine.FrontalEs.SplinePoints, data.FrontalEs.SplinePoints);
            Assert.Same(engine.LateralEd.Ventricle, data.LateralEd.Ventricle);
            var centerline = data.CenterlineWallMotionData;
            Assert.Same(chord, centerline.CenterlineChords[0].CenterlineChord);
            Assert.Equal(VentricleWallMotionChordRange.AboveRange, centerline.CenterlineChords[0].CenterlineChordRange);
            // The engine indicator exposes its text and position through the methods
            // IndicatorText() and GetPosition(); the converted indicator is read through
            // properties of those names.
            Assert.Equal(("50", C), (centerline.CenterlineChordsIndicators[0].IndicatorText, centerline.CenterlineChordsIndicators[0].Position));
            Assert.Same(engine.CenterlineWallMotionData.CenterlineContour, centerline.CenterlineContour);
        }

        [Fact]
        public void ContourInputAndNormalToTheEngineAndBack()
        {
            var contour = Points(3);
            var input = new VentricleContourInput();
            // Round trip: the module input goes to the engine and a fresh module input is filled
            // from the result; the contour must be the same instance at the end.
            input.FromVentricleContourInput(new VentricleContourInput { Contour = contour }.ToVentricleContourInput());
            Assert.Same(contour, input.Contour);

            // The module normal is filled through settable Mean and Deviation, while the engine
            // normal takes them in its constructor.
            var engineNormal = new VentricleNormal { Mean = 2.5, Deviation = 0.5 }.ToVentricleNormal();
            Assert.Equal((2.5, 0.5), (engineNormal.Mean, engineNormal.Deviation));
            var normal = new VentricleNormal();
            normal.FromVentricleNormal(new Engine.VentricleNormal(3.5, 1.5));
            Assert.Equal((3.5, 1.5), (normal.Mean, normal.Deviation));
        }

        #endregion Job 10: contours

        #region Job 11: projection data

        /// <summary>
        /// The test builds this subclass, whose InitializeResultIds override has an empty body,
        /// instead of the base VentricleProjectionData.
        /// </summary>
        private class ProjectionData : VentricleProjectionData
        {
            public override void InitializeResultIds()
            {
            }
        }

        [Fact]
        public void ProjectionDataFromTheEngine()
        {
            // DetectionType is given the empty value None, unlike its value Spline, so the assert
            // below can check that EmptyValue is converted on its own and not copied from Value.
            var engine = new Engine.VentricleProjectionData
            {
                Apex = Result(C), Valve1 = Result(A), Valve2 = Result(B),
                Contour = Result(Points(20)), CardialWallContour = Result(Points(30)), SplineNodes = Result(Points(5)),
                DetectionType = Result(Engine.VentricleDetectionType.Spline, Engine.VentricleDetectionType.None),
                Id = "frame-1", IsContourDefined = true, IsEpicardialWallContourDefined = true, ProjectionType = Engine.ProjectionType.LateralEs
            };

            var data = new ProjectionData();
            data.FromVentricleProjectionData(engine);

            Assert.Equal((C, A, B), (data.Apex.Value, data.Valve1.Value, data.Valve2.Value));
            Assert.Same(engine.Contour.Value, data.Contour.Value);
            Assert.Same(engine.CardialWallContour.Value, data.CardialWallContour.Value);
            Assert.Same(engine.SplineNodes.Value, data.SplineNodes.Value);
            // The metadata that Result set ("id", true, "short" and MM) must come through on the
            // converted result, with the engine unit turned into the module unit.
            Assert.Equal((VentricleDetectionType.Spline, VentricleDetectionType.None, ModuleUnit.MM, "id", true, "short"),
                (data.DetectionType.Value, data.DetectionType.EmptyValue, data.DetectionType.Unit, data.DetectionType.Id, data.DetectionType.IsDerived, data.DetectionType.ShortDescription));
            Assert.Equal(("frame-1", true, true, ProjectionType.LateralEs), (data.Id, data.IsContourDefined, data.IsEpicardialWallContourDefined, data.ProjectionType));
        }

        [Fact]
        public void PlaneOfAProjection()
        {
            // Both phases of a plane map to that plane: ED and ES of frontal give Frontal, those
            // of lateral give Lateral, and None is expected to throw ArgumentException.
            Assert.Equal(PlaneType.Frontal, Utils.FromProjectionType(Engine.ProjectionType.FrontalEd));
            Assert.Equal(PlaneType.Frontal, Utils.FromProjectionType(Engine.ProjectionType.FrontalEs));
            Assert.Equal(PlaneType.Lateral, Utils.FromProjectionType(Engine.ProjectionType.LateralEd));
            Assert.Equal(PlaneType.Lateral, Utils.FromProjectionType(Engine.ProjectionType.LateralEs));
            Assert.Throws<ArgumentException>(() => Utils.FromProjectionType(Engine.ProjectionType.None));
        }

        #endregion Job 11: projection data

        #region Job 12: graphs and kinese

        /// <summary>
        /// ApexLocation identifies which graph ended up in which slot, and each list holds one
        /// distinct value from 1 to 8, so swapping two lists shows up in the asserts.
        /// </summary>
        private static Engine.WallMotionGraphData Graph(double apex) => new Engine.WallMotionGraphData
        {
            ApexLocation = apex, Unit = "mm", Akinetic = new List<short> { 1 }, Hyperkinetic = new List<short> { 2 }, Hypokinetic = new List<short> { 3 },
            Regions = new List<short> { 4 }, BottomPoints = new List<double> { 5 }, MeanPoints = new List<double> { 6 }, ModelPoints = new List<double> { 7 },
            TopPoints = new List<double> { 8 }
        };

        [Fact]
        public void GraphsFromTheEngine()
        {
            var engine = new Engine.VentricleGraphData
            {
                CenterlineMotionGraphData = Graph(1), CenterlineStandardDeviationGraphData = Graph(2), RadialMotionGraphData = Graph(3),
                RadialStandardDeviationGraphData = Graph(4), RegionalGraphData = Graph(5), SlagerGraphData = new List<Engine.WallMotionGraphData> { Graph(6), Graph(7) }
            };

            var data = new VentricleGraphData();
            data.FromVentricleGraphData(engine);

            // Graphs 6 and 7 must keep their order in SlagerGraphData.
            Assert.Equal(new[] { 1.0, 2, 3, 4, 5, 6, 7 }, new[]
            {
                data.CenterlineMotionGraphData.ApexLocation, data.CenterlineStandardDeviationGraphData.ApexLocation, data.RadialMotionGraphData.ApexLocation,
                data.RadialStandardDeviationGraphData.ApexLocation, data.RegionalGraphData.ApexLocation, data.SlagerGraphData[0].ApexLocation, data.SlagerGraphData[1].ApexLocation
            });
            var graph = data.RegionalGraphData;
            Assert.Equal("mm", graph.Unit);
            Assert.Equal(new short[] { 1, 2, 3, 4 }, new[] { graph.Akinetic[0], graph.Hyperkinetic[0], graph.Hypokinetic[0], graph.Regions[0] });
            Assert.Equal(new double[] { 5, 6, 7, 8 }, new[] { graph.BottomPoints[0], graph.MeanPoints[0], graph.ModelPoints[0], graph.TopPoints[0] });
        }

        [Fact]
        public void MissingGraphsAreTolerated()
        {
            var data = new VentricleGraphData();
            // Only the regional graph is set on the engine side. The unset graphs are expected to
            // come back as objects whose Unit is null, and the unset Slager list as an empty list
            // rather than null.
            data.FromVentricleGraphData(new Engine.VentricleGraphData { RegionalGraphData = Graph(5) });

            Assert.Null(data.RadialMotionGraphData.Unit);
            Assert.Equal(5, data.RegionalGraphData.ApexLocation);
            Assert.Empty(data.SlagerGraphData);
        }

        private class CenterlineGraphResults : VentricleCenterlineWallMotionGraphResults
        {
        }

        [Fact]
        public void CenterlineGraphResultsFromTheEngine()
        {
            // TopPoints gets the empty value [-1] so that EmptyValue can be told from Value; the
            // other lists use an empty list as their empty value. RangeIndication checks that a
            // list of enums is converted member by member.
            var engine = new Engine.VentricleCenterlineWallMotionGraphResults
            {
                ApexLocation = Result(42.0),
                BottomPoints = Result(List(1.0, 2.0), List<double>()),
                MeanPoints = Result(List(3.0), List<double>()),
                ModelPoints = Result(List(4.0), List<double>()),
                TopPoints = Result(List(5.0), List(-1.0)),
                RangeIndication = Result(List(Engine.VentricleCenterlineWallMotionRangeIndication.BelowRange, Engine.VentricleCenterlineWallMotionRangeIndication.InRange),
                    List(Engine.VentricleCenterlineWallMotionRangeIndication.NoRange)),
                Unit = Result("mm")
            };

            var results = new CenterlineGraphResults();
            results.FromVentricleCenterlineWallMotionGraphResults(engine);

            Assert.Equal((42.0, ModuleUnit.MM), (results.ApexLocation.Value, results.ApexLocation.Unit));
            Assert.Equal(new[] { 1.0, 2.0 }, results.BottomPoints.Value);
            Assert.Equal(new[] { 3.0, 4.0, 5.0, -1.0 }, new[] { results.MeanPoints.Value[0], results.ModelPoints.Value[0], results.TopPoints.Value[0], results.TopPoints.EmptyValue[0] });
            Assert.Equal(new[] { VentricleCenterlineWallMotionRangeIndication.BelowRange, VentricleCenterlineWallMotionRangeIndication.InRange }, results.RangeIndication.Value);
            Assert.Equal(new[] { VentricleCenterlineWallMotionRangeIndication.NoRange }, results.RangeIndication.EmptyValue);
            Assert.Equal("mm", results.Unit.Value);
        }

        [Fact]
        public void KineseResultsFromTheEngine()
        {
            // Each extent spans ten chords: Extent(1) gives Start 1, End 10 and Length 10.
            // Severity is negative to check that the sign survives.
            Engine.VentricleCenterlineExtent Extent(int start) => new Engine.VentricleCenterlineExtent
            {
                Start = Result(start), End = Result(start + 9), Length = Result(10), StartPosition = Result(0.1), EndPosition = Result(0.2),
                Severity = Result(-1.5), Threshold = Result(2.0)
            };
            // Hyperkinese holds two extents so that the second one, which starts at 40, is read
            // from the right index; Hypokinese is empty.
            var engine = new Engine.VentricleKineseResults
            {
                Abnormality = List(Result(0.5), Result(0.7)),
                AKinese = List(Extent(1)),
                Hyperkinese = List(Extent(20), Extent(40)),
                Hypokinese = List<Engine.VentricleCenterlineExtent>(),
                ArterialStats = List(new Engine.VentricleArterialStats
                {
                    IsDiseased = Result(true), Region = Result(3), Severity = Result(2.5),
                    Type = Result(Engine.VentricleArterialStatType.Hypokinetic, Engine.VentricleArterialStatType.None)
                }),
                Region = Result(4)
            };

            var results = new VentricleKineseResults();
            results.FromVentricleKineseResults(engine);

            Assert.Equal(new[] { 0.5, 0.7 }, new[] { results.Abnormality[0].Value, results.Abnormality[1].Value });
            Assert.Equal((1, 10, 10, 0.1, 0.2, -1.5, 2.0), (results.AKinese[0].Start.Value, results.AKinese[0].End.Value, results.AKinese[0].Length.Value,
                results.AKinese[0].StartPosition.Value, results.AKinese[0].EndPosition.Value, results.AKinese[0].Severity.Value, results.AKinese[0].Threshold.Value));
            Assert.Equal(40, results.Hyperkinese[1].Start.Value);
            Assert.Empty(results.Hypokinese);
            var stats = results.ArterialStats[0];
            Assert.Equal((true, 3, 2.5, VentricleArterialStatType.Hypokinetic, ModuleUnit.MM), (stats.IsDiseased.Value, stats.Region.Value, stats.Severity.Value, stats.Type.Value, stats.Type.Unit));
            Assert.Equal(4, results.Region.Value);
        }

        [Fact]
        public void RegionalWallMotionClassificationFromTheEngine()
        {
            // A result holding a list of engine classifications is converted into a module result
            // with the same members, the same empty value and the same Id and unit.
            var result = Utils.FromAnalysisResultOfRegionalWallMotionClassification(Result(
                List(Engine.RegionalWallMotionClassification.Akinesis, Engine.RegionalWallMotionClassification.Normal), List(Engine.RegionalWallMotionClassification.NoRange)));

            Assert.Equal(new[] { RegionalWallMotionClassification.Akinesis, RegionalWallMotionClassification.Normal }, result.Value);
            Assert.Equal(new[] { RegionalWallMotionClassification.NoRange }, result.EmptyValue);
            Assert.Equal(("id", ModuleUnit.MM), (result.Id, result.Unit));
        }

        #endregion Job 12: graphs and kinese

        #region Job 13: formulas and analysis info

        [Fact]
        public void RegressionFormulas()
        {
            var formula = new UserRegressionFormula();
            // A new formula starts with both slopes at 1 and both offsets at 0.
            Assert.Equal((1f, 0f, 1f, 0f), (formula.EDSlope, formula.EDOffset, formula.ESSlope, formula.ESOffset));
            // Filling from the engine is expected to raise exactly one notification per property,
            // in the order EDOffset, EDSlope, ESOffset, ESSlope.
            Assert.Equal(new[] { "EDOffset", "EDSlope", "ESOffset", "ESSlope" }, PropertyChanges(formula, () =>
                formula.FromUserRegressionFormula(new Engine.UserRegressionFormula { EDOffset = 1, EDSlope = 2, ESOffset = 3, ESSlope = 4 })));
            var engine = formula.ToUserRegressionFormula();
            Assert.Equal((1f, 2f, 3f, 4f), (engine.EDOffset, engine.EDSlope, engine.ESOffset, engine.ESSlope));

            var mono = new MonoPhaseRegressionFormula();
            Assert.Equal((1f, 0f), (mono.Slope, mono.Offset));
            // The mono formula is expected to notify Slope before Offset, which is the reverse of
            // the alphabetical order used by the biplane formula.
            Assert.Equal(new[] { "Slope", "Offset" }, PropertyChanges(mono, () =>
                mono.FromMonoPhaseRegressionFormula(new Engine.MonoPhaseRegressionFormula { Offset = 5, Slope = 6 })));
            var engineMono = mono.ToMonoPhaseRegressionFormula();
            Assert.Equal((5f, 6f), (engineMono.Offset, engineMono.Slope));
        }

        [Fact]
        public void AnalysisInfoToTheEngineAndBack()
        {
            var info = new VentricleAnalysisInfo();
            info.FromVentricleAnalysisInfo(new Engine.VentricleAnalysisInfo { Height = 180, Weight = 80, HeartRate = 70 });

            var engine = info.ToVentricleAnalysisInfo();
            // The engine object, the copy and the clone are all taken before Weight is set to 90.
            // The asserts expect 80, so none of them may follow later changes to info.
            var copy = new VentricleAnalysisInfo(info);
            var clone = (VentricleAnalysisInfo)info.Clone();
            info.Weight = 90;

            Assert.Equal((180.0, 80.0, 70.0), (engine.Height, engine.Weight, engine.HeartRate));
            Assert.Equal((180.0, 80.0, 70.0), (copy.Height, copy.Weight, copy.HeartRate));
            Assert.Equal((180.0, 80.0, 70.0), (clone.Height, clone.Weight, clone.HeartRate));
        }

        #endregion Job 13: formulas and analysis info

        #region Job 14: image set data

        [Fact]
        public void ImageSetDataChangesCopiesAndSerializes()
        {
            // The property name CountourAvailable is used as the type spells it.
            var source = new ImageSetData { ImageSetId = Guid.NewGuid(), FrameCount = 40, ContourFrameNumber = 12, CountourAvailable = true, CurrentFrameNumber = 13 };
            var destination = new ImageSetData();

            // UpdateImageSetData copies each of the five properties and is expected to raise one
            // notification for each, in the listed order.
            Assert.Equal(new[] { "ContourFrameNumber", "CountourAvailable", "CurrentFrameNumber", "FrameCount", "ImageSetId" },
                PropertyChanges(destination, () => ImageSetData.UpdateImageSetData(destination, source)));

            // A DataContractSerializer write and read on a memory stream; the read copy must carry
            // all five values, so each of them has to take part in the data contract.
            var serializer = new DataContractSerializer(typeof(ImageSetData));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, destination);
            stream.Position = 0;
            var read = (ImageSetData)serializer.ReadObject(stream);

            Assert.Equal((source.ImageSetId, 40, 12, true, 13), (read.ImageSetId, read.FrameCount, read.ContourFrameNumber, read.CountourAvailable, read.CurrentFrameNumber));
        }

        #endregion Job 14: image set data

        #region Enum conversions

        /// <summary>
        /// For each member of the module enum, the engine member must have the same name, and
        /// converting it back must give the original member. Only the members of TXva are walked,
        /// so an engine member without a module twin is not checked here.
        /// </summary>
        private static void AssertMapsByName<TXva, TEngine>(Func<TXva, TEngine> to, Func<TEngine, TXva> from)
            where TXva : struct, Enum
            where TEngine : struct, Enum
        {
            foreach (TXva value in Enum.GetValues<TXva>())
            {
                Assert.Equal(value.ToString(), to(value).ToString());
                Assert.Equal(value, from(to(value)));
            }
        }

        [Fact]
        public void EveryEnumMemberMapsToItsEngineTwinAndBack()
        {
            AssertMapsByName<ProjectionType, Engine.ProjectionType>(v => v.ToProjectionType(), v => v.FromProjectionType());
            AssertMapsByName<PlaneType, Engine.PlaneType>(v => v.ToPlaneType(), v => v.FromPlaneType());
            AssertMapsByName<VentricleDetectionType, Engine.VentricleDetectionType>(v => v.ToVentricleDetectionType(), v => v.FromVentricleDetectionType());
            AssertMapsByName<VentricleValve, Engine.VentricleValve>(v => v.ToVentricleValve(), v => v.FromVentricleValve());
            // For the centerline range indication, the converter to the engine is the one named
            // ToVentricleWallMotionChordRange; its result is typed as the engine's
            // VentricleCenterlineWallMotionRangeIndication.
            AssertMapsByName<VentricleCenterlineWallMotionRangeIndication, Engine.VentricleCenterlineWallMotionRangeIndication>(
                v => v.ToVentricleWallMotionChordRange(), v => v.FromVentricleCenterlineWallMotionRangeIndication());
            AssertMapsByName<VentricleWallMotionChordRange, Engine.VentricleWallMotionChordRange>(v => v.ToVentricleWallMotionChordRange(), v => v.FromVentricleWallMotionChordRange());
            AssertMapsByName<RegionalWallMotionClassification, Engine.RegionalWallMotionClassification>(v => v.ToRegionalWallMotionClassification(), v => v.FromRegionalWallMotionClassification());
            AssertMapsByName<VentricleArterialStatType, Engine.VentricleArterialStatType>(v => v.ToVentricleArterialStatType(), v => v.FromVentricleArterialStatType());
            AssertMapsByName<IndexMethod, Engine.IndexMethod>(v => v.ToIndexMethod(), v => v.FromIndexMethod());
        }

        #endregion Enum conversions
    }
}
