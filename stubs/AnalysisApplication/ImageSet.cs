// Stand-in for the host application's image set interfaces (ZalnoVex.AnalysisApplication.ImageSet), which can't be had.
// The caller hands image sets in; XRayImageSet.cs holds one plain in-memory implementation.
using System.Collections.Generic;

namespace ZalnoVex.AnalysisApplication.ImageSet
{
    /// <summary>
    /// A series of image frames of one patient.
    /// </summary>
    public interface IImageSet
    {
        /// <summary>
        /// Gets the frames.
        /// </summary>
        IList<IImageFrame> Frames { get; }

        /// <summary>
        /// Gets the number of frames.
        /// </summary>
        int FrameCount { get; }

        /// <summary>
        /// Gets the acquisition information of the images.
        /// </summary>
        GeneralImageInfo GeneralImageInfo { get; }

        /// <summary>
        /// Gets the series number.
        /// </summary>
        string SeriesNumber { get; }

        /// <summary>
        /// Gets the patient's data.
        /// </summary>
        IPatientData PatientData { get; }
    }

    /// <summary>
    /// One frame of an image set.
    /// </summary>
    public interface IImageFrame
    {
        /// <summary>
        /// Gets the file that holds the frame.
        /// </summary>
        ImageFileInfo FileInfo { get; }
    }

    /// <summary>
    /// The patient's data of an image set.
    /// </summary>
    public interface IPatientData
    {
        /// <summary>
        /// Gets the height in cm.
        /// </summary>
        double Height { get; }

        /// <summary>
        /// Gets the weight in kg.
        /// </summary>
        double Weight { get; }

        /// <summary>
        /// Gets the age as text.
        /// </summary>
        string AgeAsString { get; }
    }

    /// <summary>
    /// The file of a frame.
    /// </summary>
    public class ImageFileInfo
    {
        /// <summary>
        /// Gets or sets the file name.
        /// </summary>
        public string FileName { get; set; }
    }

    /// <summary>
    /// Base of the acquisition information of an image set.
    /// </summary>
    public abstract class GeneralImageInfo
    {
    }
}
