/*
 * Checks four areas: message-ID translation, how analysis errors set per-page result flags,
 * reading and writing the service settings file, and the ventricle settings object. Error handling
 * runs against a Moq session whose ResultPageErrors dictionary is a tracked property, so the
 * helper's writes can be read back afterwards. Settings tests reach the private file-path method
 * by reflection. They use a GUID-based module name so that no two runs share a file, and they
 * delete that file in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Moq;
using ZalnoVex.AnalysisApplication.Messaging;
using ZalnoVex.AnalysisModules.Common;
using ZalnoVex.Common;
using Xunit;

namespace ZalnoVex.Xva.Data.Tests
{
    /// <summary>
    /// Jobs 5-8: message translation, result error handling, service and ventricle settings.
    /// </summary>
    public class MessageAndSettingsTests
    {
        #region Job 5: message translation

        /// <summary>
        /// Every ID here is expected to translate to non-blank text with MessageType.Warning; the
        /// list is only read by EveryMessageIdHasATextAndItsType.
        /// </summary>
        private static readonly string[] WarningIds =
        {
            "WarningInappropriateRegressionFormula", "WarningDuplicatePoint", "WarningWallCrossesEndocard", "WarningTouchBoundary",
            "WarningValveIncorrect", "WarningApexIncorrect", "WarningWallTicknessNotPossible", "WarningCenterlineWMNotPossible",
            "WarningRegionalWMNotPossible", "WarningRadialWMNotPossible", "WarningSlagerWMNotPossible", "ErrorWallCrossesEndocard",
            "WarningLossyJpegEncodedImage", "WarningRemarkedAndRedetected", "WarningContourLost", "WarningSwapContourLost",
            "WarningInvalidRotationValue", "WarningInvalidAngulationValue", "WarningNoWeightValue", "WarningNoHeightValue",
            "NoAcquisitionDate", "NoBirthDate", "WarningNoHeartRateValue", "WarningImageNotCalibrated", "WarningNoBiplaneWithoutCF",
            "WarningEpicardialDiscarded", "WarningInvalidEpicardWall", "WarningAutoFrameDetected", "WarningCustSaveUtilNotFound",
            "WarningEDRedetectBasedOnES", "WarningESRedetectBasedOnED"
        };

        /// <summary>
        /// Counterpart of WarningIds: each ID must yield text with MessageType.Error, including the
        /// non-prefixed MemoryFull and InternalError entries.
        /// </summary>
        private static readonly string[] ErrorIds =
        {
            "ErrorTooFewCorrectionPoints", "ErrorCorrectionNotPossible", "ErrorTooFewWallPoints", "ErrorOptimizationNotPossible",
            "ErrorDetectionNotPossible", "ErrorOutsideValidImageArea", "ErrorImageNotCalibrated", "ErrorStudyUidMismatch",
            "ErrorBiplaneUnlicensed", "ErrorRotationMismatch", "ErrorAngulationMismatch", "ErrorAspectRatioMismatch",
            "ErrorCalibrationFactorMismatch", "ErrorPatientIdMismatch", "ErrorInvalidAdministrativeData", "frameAlreadyMarkerd",
            "ErrorIncorrectImageFormat", "ErrorNotSuitableForAnalysis", "ErrorIncorrectImageFormatSecondaryCaptureImageStorage",
            "ErrorValveOrApexTooClose", "ErrorInvalidEpicardContour", "ErrorNoExportDataAvailable", "ErrorAngioNotAllowed",
            "MemoryFull", "InternalError"
        };

        [Fact]
        public void MessageTranslation()
        {
            Assert.Equal("The patient's weight value is missing.", MessageUtils.Instance.GetTranslatedMessage("WarningNoWeightValue", out MessageType warning));
            Assert.Equal(MessageType.Warning, warning);
            // MemoryFull has no text of its own and is expected to share the generic
            // detection-failure text while still reporting Error.
            Assert.Equal("The ventricle detection is not possible.", MessageUtils.Instance.GetTranslatedMessage("MemoryFull", out MessageType error));
            Assert.Equal(MessageType.Error, error);
            // An unknown ID is expected to give an empty string and Undefined rather than throw,
            // so callers must check the type before showing the text.
            Assert.Equal(string.Empty, MessageUtils.Instance.GetTranslatedMessage("NoSuchMessage", out MessageType unknown));
            Assert.Equal(MessageType.Undefined, unknown);
        }

        [Fact]
        public void EveryMessageIdHasATextAndItsType()
        {
            // Pairing each ID list with its expected type lets one nested loop cover both lists.
            foreach (var (ids, expected) in new[] { (WarningIds, MessageType.Warning), (ErrorIds, MessageType.Error) })
            {
                foreach (string id in ids)
                {
                    // The ID is passed as the assertion message so a failure names the offending
                    // entry.
                    Assert.False(string.IsNullOrWhiteSpace(MessageUtils.Instance.GetTranslatedMessage(id, out MessageType type)), id);
                    // Assert.True with a message is used instead of Assert.Equal because
                    // Assert.Equal has no overload that takes a message, and the failing ID must
                    // be reported.
                    Assert.True(expected == type, id);
                }
            }
        }

        #endregion Job 5: message translation

        #region Job 6: result error handling

        /// <summary>
        /// SetupProperty makes the mock store whatever is assigned to ResultPageErrors, starting
        /// from a dictionary with all four pages set to flag. Passing true lets a test see which
        /// flags the code under test turns off.
        /// </summary>
        private static Mock<IXvaSession> Session(bool flag)
        {
            var session = new Mock<IXvaSession>();
            session.SetupProperty(s => s.ResultPageErrors, new Dictionary<VentricleResultPage, bool>
            {
                [VentricleResultPage.Centerline] = flag,
                [VentricleResultPage.Radial] = flag,
                [VentricleResultPage.Regional] = flag,
                [VentricleResultPage.Slager] = flag
            });
            return session;
        }

        [Fact]
        public void ResultErrorHandling()
        {
            var session = Session(true);
            // The exception carries three codes: two analysis error codes and one warning ID that
            // should reach the user as translated text.
            var ex = new AnalysisModuleException("AneurysmTreeError", "SlagerAnalysisError", "WarningNoWeightValue");
            var errorOutput = new StringWriter();
            TextWriter standardError = Console.Error;
            // Console.Error is redirected to capture the warning line the handler writes. It is
            // restored in finally so later tests write to the real stream even if HandleException
            // throws.
            Console.SetError(errorOutput);
            try
            {
                ResultErrorHelper.HandleException(ex, session.Object, "LVA", "Xva");
            }
            finally
            {
                Console.SetError(standardError);
            }

            var errors = session.Object.ResultPageErrors;
            // Because every page started as true, the Radial and Regional flags coming back false
            // show that the handler rewrites all page flags from the exception's codes instead of
            // only setting new ones.
            Assert.True(errors[VentricleResultPage.Centerline]);
            Assert.True(errors[VentricleResultPage.Slager]);
            Assert.False(errors[VentricleResultPage.Radial]);
            Assert.False(errors[VentricleResultPage.Regional]);
            // The warning ID is expected to be translated through MessageUtils and written with a
            // "Warning: " prefix.
            Assert.Contains("Warning: The patient's weight value is missing.", errorOutput.ToString());
        }

        [Fact]
        public void FormulaWarningAndClearedFlags()
        {
            // The check looks for a FormulaWarning code among the exception's codes; an exception
            // with only the error code gives false.
            Assert.True(ResultErrorHelper.HasFormulaWarning(new AnalysisModuleException("RadialAnalysisError", "FormulaWarning")));
            Assert.False(ResultErrorHelper.HasFormulaWarning(new AnalysisModuleException("RadialAnalysisError")));

            var session = Session(true);
            ResultErrorHelper.ClearErrorFlags(session.Object);

            // Starting from all-true flags, ClearErrorFlags must leave no page flagged.
            Assert.DoesNotContain(true, session.Object.ResultPageErrors.Values);
        }

        #endregion Job 6: result error handling

        #region Job 7: service settings

        private static string SettingsFile(string moduleName)
        {
            // GetSettingsFilePath is non-public, so it is found by reflection. If it is renamed,
            // GetMethod returns null and the Invoke call throws NullReferenceException.
            MethodInfo path = typeof(ServiceSettingsUtils).GetMethod("GetSettingsFilePath", BindingFlags.NonPublic | BindingFlags.Static);
            return (string)path.Invoke(null, new object[] { moduleName });
        }

        /// <summary>
        /// Writes content to a fresh module's settings file and returns the SmoothFactor that
        /// GetServiceSettings reads back. A null content skips the write, so the read sees no file;
        /// the "N" GUID format adds 32 hex digits so parallel runs never collide.
        /// </summary>
        private static short SmoothFactorFrom(string content)
        {
            string moduleName = "XvaTest" + Guid.NewGuid().ToString("N");
            string file = SettingsFile(moduleName);
            try
            {
                if (content != null)
                {
                    File.WriteAllText(file, content);
                }

                return ServiceSettingsUtils.GetServiceSettings(moduleName).SmoothFactor;
            }
            finally
            {
                // File.Delete does nothing when the file is absent, so cleanup also works when
                // nothing was written.
                File.Delete(file);
            }
        }

        private static string SettingsXml(int smoothFactor) => $"<ServiceSettings><SmoothFactor>{smoothFactor}</SmoothFactor></ServiceSettings>";

        [Fact]
        public void ServiceSettingsWrittenWhenThereAreNone()
        {
            string moduleName = "XvaTest" + Guid.NewGuid().ToString("N");
            string file = SettingsFile(moduleName);
            try
            {
                // With no file present, the default of 10 is expected, and the same call must
                // create the file, with the range and default written as comments. The second read
                // at the end parses that written file and must give the same value.
                Assert.Equal(10, ServiceSettingsUtils.GetServiceSettings(moduleName).SmoothFactor);

                string written = File.ReadAllText(file);
                Assert.Contains("<SmoothFactor>10</SmoothFactor>", written);
                Assert.Contains("Applicable range: 1 - 50", written);
                Assert.Contains("Default value: 10", written);
                Assert.Equal(10, ServiceSettingsUtils.GetServiceSettings(moduleName).SmoothFactor);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void ServiceSettingsReadBackWithinTheirRange()
        {
            // Example: 25 lies within 1–50 and is kept, while 0 and 51 fall outside and revert to
            // the default 10, as does content that is not XML at all.
            Assert.Equal(25, SmoothFactorFrom(SettingsXml(25)));
            Assert.Equal(10, SmoothFactorFrom(SettingsXml(0)));
            Assert.Equal(10, SmoothFactorFrom(SettingsXml(51)));
            Assert.Equal(10, SmoothFactorFrom("smooth factor 25"));
        }

        #endregion Job 7: service settings

        #region Job 8: ventricle settings

        [Fact]
        public void VentricleSettingsDefaultsAndChanges()
        {
            var settings = new VentricleSettings();

            // A new instance must start unchanged with these defaults, including the calibration
            // limits checked below.
            Assert.False(settings.SettingsChanged);
            Assert.Equal(IndexMethod.BSA, settings.IndexMethod);
            Assert.Equal(AnalysisCorrectionType.Kimoto, settings.LastUsedCorrectionMethod);
            Assert.False(settings.UseCathlabView);
            Assert.Equal(12, settings.CalibrationSettings.CalCatheterSizeMax);
            Assert.Equal(0.01, settings.CalibrationSettings.CalManualPixelSizeMin);
            Assert.Equal(200, settings.CalibrationSettings.SidMin);

            // Assigning values equal to the current ones (a default BoundedRange and the existing
            // BSA method) must not mark the settings as changed, so the setters compare by value.
            settings.FrontalRotationRange = new BoundedRange();
            settings.IndexMethod = IndexMethod.BSA;
            Assert.False(settings.SettingsChanged);

            // A range that differs from the current one sets the flag. Only
            // ResetSettingsChangedFlag clears it, and any later real change sets it again.
            settings.LateralRotationRange = new BoundedRange(-30, 30);
            Assert.True(settings.SettingsChanged);
            settings.ResetSettingsChangedFlag();
            Assert.False(settings.SettingsChanged);
            settings.UseCathlabView = true;
            Assert.True(settings.SettingsChanged);
        }

        [Fact]
        public void VentricleSettingsCloneAndEventHandlers()
        {
            var settings = new VentricleSettings { IndexMethod = IndexMethod.Weight };
            int updates = 0;
            settings.OnSettingsUpdated += s => updates++;

            // Clone must be deep: changing the clone's calibration and rotation range leaves the
            // original at 100 and 0.
            var clone = (VentricleSettings)settings.Clone();
            clone.CalibrationSettings.CalSphereSizeMax = 50;
            clone.FrontalRotationRange.Minimum = -10;
            Assert.Equal(100, settings.CalibrationSettings.CalSphereSizeMax);
            Assert.Equal(0, settings.FrontalRotationRange.Minimum);
            // Besides removing the OnSettingsUpdated subscribers, ClearAllEventHandlers is
            // expected to null CalibrationSettings on the original. It runs after cloning, so the
            // clone keeps its own copy.
            settings.ClearAllEventHandlers();

            Assert.NotSame(settings, clone);
            Assert.Equal(IndexMethod.Weight, clone.IndexMethod);
            Assert.Null(settings.OnSettingsUpdated);
            Assert.Null(settings.CalibrationSettings);
            // The static accessor must return the same instance on every access.
            Assert.Same(Utils.VentricleSettings, Utils.VentricleSettings);
        }

        #endregion Job 8: ventricle settings
    }
}
