// Stand-in for the maker's AnalysisModules.Common assembly (ZalnoVex.AnalysisModules.Common), which can't be had:
// the module-side analysis results, units, analysis info and settings, and the module exception and its handler.
using System;
using System.Collections.Generic;
using ZalnoVex.AnalysisApplication.Messaging;
using QA = ZalnoVex.CAASNET.QA;

namespace ZalnoVex.AnalysisModules.Common
{
    #region Results

    /// <summary>
    /// Units of the module's analysis results.
    /// </summary>
    public enum AnalysisResultUnit
    {
        NONE,
        PERCENT,
        MM,
        CM,
        CM2,
        ML,
        ML_PER_M2,
        ML_PER_KG,
        L_PER_MIN,
        L_PER_MIN_PER_M2,
        G
    }

    /// <summary>
    /// Conversions of the engine's units.
    /// </summary>
    public static class AnalysisResultUnitExtensions
    {
        /// <summary>
        /// Converts the engine's unit to the module's unit of the same name.
        /// </summary>
        /// <param name="unit">The engine's unit.</param>
        /// <returns>The module's unit.</returns>
        public static AnalysisResultUnit FromAnalysisResultUnit(this CAASNET.AnalysisResultUnit unit)
        {
            return (AnalysisResultUnit)Enum.Parse(typeof(AnalysisResultUnit), unit.ToString());
        }
    }

    /// <summary>
    /// A list of analysis results or values.
    /// </summary>
    /// <typeparam name="T">The type of the items.</typeparam>
    public class AnalysisResultList<T> : List<T>
    {
    }

    /// <summary>
    /// One analysis result of a module.
    /// </summary>
    /// <typeparam name="T">The type of the value.</typeparam>
    public class AnalysisResult<T>
    {
        /// <summary>
        /// Gets or sets the id of the result.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result is derived from other results.
        /// </summary>
        public bool IsDerived { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the result holds no value.
        /// </summary>
        public bool IsEmpty { get; set; }

        /// <summary>
        /// Gets or sets the short description.
        /// </summary>
        public string ShortDescription { get; set; }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        public AnalysisResultUnit Unit { get; set; }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        public T Value { get; set; }

        /// <summary>
        /// Gets or sets the value that stands for an empty result.
        /// </summary>
        public T EmptyValue { get; set; }

        /// <summary>
        /// Copies every member of the engine's result, the unit converted.
        /// </summary>
        /// <param name="analysisResult">The engine's result.</param>
        public void FromAnalysisResult(QA.AnalysisResult<T> analysisResult)
        {
            Id = analysisResult.Id;
            IsDerived = analysisResult.IsDerived;
            IsEmpty = analysisResult.IsEmpty;
            ShortDescription = analysisResult.ShortDescription;
            Unit = analysisResult.Unit.FromAnalysisResultUnit();
            Value = analysisResult.Value;
            EmptyValue = analysisResult.EmptyValue;
        }
    }

    /// <summary>
    /// Conversions of the engine's results.
    /// </summary>
    public class Utils : AnalysisApplication.Common.Utils
    {
        /// <summary>
        /// Converts the engine's result of a list of doubles.
        /// </summary>
        /// <param name="analysisResultQA">The engine's result.</param>
        /// <returns>The module's result.</returns>
        public static AnalysisResult<AnalysisResultList<double>> FromAnalysisResultOfDouble(QA.AnalysisResult<QA.AnalysisResultList<double>> analysisResultQA)
        {
            var analysisResult = new AnalysisResult<AnalysisResultList<double>>
            {
                Id = analysisResultQA.Id,
                IsDerived = analysisResultQA.IsDerived,
                IsEmpty = analysisResultQA.IsEmpty,
                ShortDescription = analysisResultQA.ShortDescription,
                Unit = analysisResultQA.Unit.FromAnalysisResultUnit(),
                Value = new AnalysisResultList<double>(),
                EmptyValue = new AnalysisResultList<double>()
            };
            analysisResult.Value.AddRange(analysisResultQA.Value);
            analysisResult.EmptyValue.AddRange(analysisResultQA.EmptyValue);
            return analysisResult;
        }

        /// <summary>
        /// Converts the engine's list of results of doubles.
        /// </summary>
        /// <param name="analysisResultListQA">The engine's list.</param>
        /// <returns>The module's list.</returns>
        public static AnalysisResultList<AnalysisResult<double>> FromAnalysisResultListOfDouble(QA.AnalysisResultList<QA.AnalysisResult<double>> analysisResultListQA)
        {
            var analysisResultList = new AnalysisResultList<AnalysisResult<double>>();
            foreach (QA.AnalysisResult<double> analysisResultQA in analysisResultListQA)
            {
                var analysisResult = new AnalysisResult<double>();
                analysisResult.FromAnalysisResult(analysisResultQA);
                analysisResultList.Add(analysisResult);
            }

            return analysisResultList;
        }
    }

    #endregion Results

    #region Analysis info and settings

    /// <summary>
    /// The patient values that an analysis uses.
    /// </summary>
    public class AnalysisInfo : ICloneable
    {
        /// <summary>
        /// Initializes a new, empty analysis info.
        /// </summary>
        public AnalysisInfo()
        {
        }

        /// <summary>
        /// Initializes a copy of <paramref name="analysisInfo"/>.
        /// </summary>
        /// <param name="analysisInfo">The analysis info to copy.</param>
        public AnalysisInfo(AnalysisInfo analysisInfo)
        {
            Height = analysisInfo.Height;
            Weight = analysisInfo.Weight;
            HeartRate = analysisInfo.HeartRate;
        }

        /// <summary>
        /// Gets or sets the patient's height in cm.
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Gets or sets the patient's weight in kg.
        /// </summary>
        public double Weight { get; set; }

        /// <summary>
        /// Gets or sets the heart rate in beats per minute.
        /// </summary>
        public double HeartRate { get; set; }

        /// <summary>
        /// Copies the values of the engine's analysis info.
        /// </summary>
        /// <param name="analysisInfo">The engine's analysis info.</param>
        public void FromAnalysisInfo(CAASNET.AnalysisInfo analysisInfo)
        {
            Height = analysisInfo.Height;
            Weight = analysisInfo.Weight;
            HeartRate = analysisInfo.HeartRate;
        }

        /// <summary>
        /// Fills the engine's analysis info with these values.
        /// </summary>
        /// <param name="analysisInfo">The engine's analysis info to fill.</param>
        /// <returns>The filled analysis info.</returns>
        public CAASNET.AnalysisInfo ToAnalysisInfo(CAASNET.AnalysisInfo analysisInfo)
        {
            analysisInfo.Height = Height;
            analysisInfo.Weight = Weight;
            analysisInfo.HeartRate = HeartRate;
            return analysisInfo;
        }

        /// <inheritdoc />
        public virtual object Clone()
        {
            return new AnalysisInfo(this);
        }
    }

    /// <summary>
    /// Base of the settings of an analysis.
    /// </summary>
    [Serializable]
    public class AnalysisSettings : ICloneable
    {
        /// <inheritdoc />
        public virtual object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>
    /// Contour correction methods.
    /// </summary>
    public enum AnalysisCorrectionType
    {
        Kimoto
    }

    /// <summary>
    /// Projection data of an analysis.
    /// </summary>
    public interface IProjectionData
    {
    }

    /// <summary>
    /// The analysis module's log.
    /// </summary>
    public class LogHelper
    {
    }

    /// <summary>
    /// Types of analysis modules.
    /// </summary>
    public enum AnalysisModuleType
    {
    }

    #endregion Analysis info and settings

    #region Exceptions

    /// <summary>
    /// An error of an analysis module, carrying the engine's message ids.
    /// </summary>
    public class AnalysisModuleException : Exception
    {
        /// <summary>
        /// Initializes an exception with the engine's message ids.
        /// </summary>
        /// <param name="messages">The message ids.</param>
        public AnalysisModuleException(params string[] messages)
            : base(string.Join(", ", messages))
        {
            Messages = new List<string>(messages);
        }

        /// <summary>
        /// Gets the engine's message ids.
        /// </summary>
        public List<string> Messages { get; private set; }
    }

    /// <summary>
    /// The application's display of a module's errors.
    /// </summary>
    /// <typeparam name="TSession">The module's session type.</typeparam>
    public static class AnalysisModuleExceptionHandler<TSession>
    {
        /// <summary>
        /// Translates each message of <paramref name="ex"/> and writes its type and text to standard error.
        /// </summary>
        /// <param name="ex">The exception.</param>
        /// <param name="action">The action that failed.</param>
        /// <param name="messageUtils">The translation of the message ids.</param>
        /// <param name="analysis">The analysis.</param>
        /// <param name="moduleName">The module.</param>
        public static void HandleException(AnalysisModuleException ex, string action, IMessageUtils messageUtils, string analysis, string moduleName)
        {
            foreach (string messageId in ex.Messages)
            {
                string text = messageUtils.GetTranslatedMessage(messageId, out MessageType type);
                Console.Error.WriteLine("{0} {1} ({2}): {3}: {4}", moduleName, analysis, action, type, text);
            }
        }
    }

    #endregion Exceptions
}
