// Stand-in for the host application's common assembly (ZalnoVex.AnalysisApplication.Common), which can't be had:
// calibrations and their display text, calibration settings, and XML under the invariant culture.
using System;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;

namespace ZalnoVex.AnalysisApplication.Common
{
    #region Calibration

    /// <summary>
    /// The calibration of an image set.
    /// </summary>
    public class Calibration
    {
        /// <summary>
        /// Gets or sets the vertical calibration factor in mm per pixel.
        /// </summary>
        public double VerticalCF { get; set; }

        /// <summary>
        /// Gets or sets the size of the calibration object.
        /// </summary>
        public double ObjectSize { get; set; }

        /// <summary>
        /// Gets or sets the calibration method ("Auto", "Manual", "Catheter", "Sphere", "Distance").
        /// </summary>
        public string ObjectMethod { get; set; }

        /// <summary>
        /// Gets or sets the type of the calibration object.
        /// </summary>
        public string ObjectType { get; set; }
    }

    /// <summary>
    /// The calibration state of a plane.
    /// </summary>
    public class CalStateInfo
    {
    }

    /// <summary>
    /// Methods of a manual calibration.
    /// </summary>
    public enum ManualCalibrationMethodType
    {
        ManualCalibration,
        Catheter,
        Sphere,
        Distance
    }

    /// <summary>
    /// Types of calibration objects.
    /// </summary>
    public enum CalibrationObjectType
    {
        XRayCatheter
    }

    /// <summary>
    /// The bounds of the calibration values.
    /// </summary>
    [Serializable]
    public class CalibrationSettings : ICloneable
    {
        /// <summary>Gets or sets the largest sphere size.</summary>
        public double CalSphereSizeMax { get; set; }

        /// <summary>Gets or sets the default largest sphere size.</summary>
        public double DefaultCalSphereSizeMax { get; set; }

        /// <summary>Gets or sets the smallest sphere size.</summary>
        public double CalSphereSizeMin { get; set; }

        /// <summary>Gets or sets the default smallest sphere size.</summary>
        public double DefaultCalSphereSizeMin { get; set; }

        /// <summary>Gets or sets the largest distance.</summary>
        public double CalDistanceSizeMax { get; set; }

        /// <summary>Gets or sets the default largest distance.</summary>
        public double DefaultCalDistanceSizeMax { get; set; }

        /// <summary>Gets or sets the smallest distance.</summary>
        public double CalDistanceSizeMin { get; set; }

        /// <summary>Gets or sets the default smallest distance.</summary>
        public double DefaultCalDistanceSizeMin { get; set; }

        /// <summary>Gets or sets the largest image intensifier size.</summary>
        public double CalIISizeMax { get; set; }

        /// <summary>Gets or sets the smallest image intensifier size.</summary>
        public double CalIISizeMin { get; set; }

        /// <summary>Gets or sets the smallest catheter size.</summary>
        public double CalCatheterSizeMin { get; set; }

        /// <summary>Gets or sets the default smallest catheter size.</summary>
        public double DefaultCalCatheterSizeMin { get; set; }

        /// <summary>Gets or sets the largest catheter size.</summary>
        public double CalCatheterSizeMax { get; set; }

        /// <summary>Gets or sets the default largest catheter size.</summary>
        public double DefaultCalCatheterSizeMax { get; set; }

        /// <summary>Gets or sets the smallest manual pixel size.</summary>
        public double CalManualPixelSizeMin { get; set; }

        /// <summary>Gets or sets the default smallest manual pixel size.</summary>
        public double DefaultCalManualPixelSizeMin { get; set; }

        /// <summary>Gets or sets the largest manual pixel size.</summary>
        public double CalManualPixelSizeMax { get; set; }

        /// <summary>Gets or sets the default largest manual pixel size.</summary>
        public double DefaultCalManualPixelSizeMax { get; set; }

        /// <summary>Gets or sets the smallest source to object distance.</summary>
        public double SodMin { get; set; }

        /// <summary>Gets or sets the largest source to object distance.</summary>
        public double SodMax { get; set; }

        /// <summary>Gets or sets the smallest source to image distance.</summary>
        public double SidMin { get; set; }

        /// <summary>Gets or sets the largest source to image distance.</summary>
        public double SidMax { get; set; }

        /// <summary>Gets or sets the smallest vertical pixel spacing.</summary>
        public double VerticalPixelSpacingMin { get; set; }

        /// <summary>Gets or sets the largest vertical pixel spacing.</summary>
        public double VerticalPixelSpacingMax { get; set; }

        /// <summary>Gets or sets the calibration object type.</summary>
        public CalibrationObjectType CalibrationObjectType { get; set; }

        /// <summary>Gets or sets the default calibration object type.</summary>
        public CalibrationObjectType DefaultCalibrationObjectType { get; set; }

        /// <summary>
        /// Removes every event handler; the stand-in raises no events, so it holds none.
        /// </summary>
        public void ClearAllEventHandlers()
        {
        }

        /// <summary>
        /// Copies the settings.
        /// </summary>
        /// <returns>The copy.</returns>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    #endregion Calibration

    #region Utils

    /// <summary>
    /// The application's number and calibration text.
    /// </summary>
    public class Utils
    {
        private const string EMPTY_VALUE = "-";

        /// <summary>
        /// Formats a value with one decimal.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The text.</returns>
        public static string Format1Decimal(double value)
        {
            return value.ToString("0.0");
        }

        /// <summary>
        /// Formats a value with four decimals.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns>The text.</returns>
        public static string Format4Decimals(double value)
        {
            return value.ToString("0.0000");
        }

        /// <summary>
        /// Gets the calibration factor with its unit, "-" without a calibration.
        /// </summary>
        /// <param name="calibration">The calibration.</param>
        /// <returns>The text.</returns>
        public static string GetCalibrationFactorString(Calibration calibration)
        {
            if (calibration == null || calibration.VerticalCF <= 0)
            {
                return EMPTY_VALUE;
            }

            return Format4Decimals(calibration.VerticalCF) + " mm/pixel";
        }

        /// <summary>
        /// Gets the manual calibration method of a calibration, null where it has none.
        /// </summary>
        /// <param name="calibration">The calibration.</param>
        /// <returns>The method.</returns>
        public static ManualCalibrationMethodType? GetCalibrationMethodType(Calibration calibration)
        {
            if (calibration?.ObjectMethod == "Manual")
            {
                return ManualCalibrationMethodType.ManualCalibration;
            }

            ManualCalibrationMethodType methodType;
            return Enum.TryParse(calibration?.ObjectMethod, out methodType) ? methodType : (ManualCalibrationMethodType?)null;
        }

        /// <summary>
        /// Gets the translated calibration method, "-" without a calibration.
        /// </summary>
        /// <param name="calibration">The calibration.</param>
        /// <returns>The text.</returns>
        public static string GetCalibrationMethodTranslatedString(Calibration calibration)
        {
            if (calibration == null)
            {
                return EMPTY_VALUE;
            }

            switch (calibration.ObjectMethod)
            {
                case "Auto": return "Automatic";
                case "Manual": return "Manual";
                case "Catheter": return "Catheter";
                case "Sphere": return "Sphere";
                case "Distance": return "Distance";
                default: return calibration.ObjectMethod ?? string.Empty;
            }
        }
    }

    #endregion Utils

    #region Serializer

    /// <summary>
    /// XML serialization under the invariant culture.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// Reads an object from XML under the invariant culture.
        /// </summary>
        /// <typeparam name="T">The type of the object.</typeparam>
        /// <param name="reader">The XML text.</param>
        /// <returns>The object.</returns>
        public static T DeserializeWithCultureInvariant<T>(TextReader reader)
        {
            return WithCultureInvariant(() => (T)new XmlSerializer(typeof(T)).Deserialize(reader));
        }

        /// <summary>
        /// Writes an object as XML to a file under the invariant culture.
        /// </summary>
        /// <param name="value">The object.</param>
        /// <param name="path">The file.</param>
        public static void SerializeWithCultureInvariant(object value, string path)
        {
            WithCultureInvariant(() =>
            {
                using (var writer = new StreamWriter(path))
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                }

                return path;
            });
        }

        private static T WithCultureInvariant<T>(Func<T> action)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
                return action();
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }

    #endregion Serializer
}
