// Stand-in for the host application's X-ray image sets (ZalnoVex.AnalysisApplication.XRayImageSet), which can't be had:
// the per-frame positioner angles, and one plain in-memory X-ray image set that the example and the tests make.
using System.Collections.Generic;
using ZalnoVex.AnalysisApplication.ImageSet;

namespace ZalnoVex.AnalysisApplication.XRayImageSet
{
    /// <summary>
    /// The acquisition information of an X-ray image set: the positioner angles of each frame.
    /// </summary>
    public class XRayGeneralImageInfo : GeneralImageInfo
    {
        private readonly double[] m_Rotations;
        private readonly double[] m_Angulations;

        /// <summary>
        /// Initializes the information from the angles of each frame.
        /// </summary>
        /// <param name="rotations">The rotation of each frame in degrees.</param>
        /// <param name="angulations">The angulation of each frame in degrees.</param>
        public XRayGeneralImageInfo(double[] rotations, double[] angulations)
        {
            m_Rotations = rotations;
            m_Angulations = angulations;
        }

        /// <summary>
        /// Gets the rotation of a frame, null where there is none.
        /// </summary>
        /// <param name="frame">The zero-based frame index.</param>
        /// <returns>The rotation in degrees.</returns>
        public double? GetRotation(int frame)
        {
            return GetAngle(m_Rotations, frame);
        }

        /// <summary>
        /// Gets the angulation of a frame, null where there is none.
        /// </summary>
        /// <param name="frame">The zero-based frame index.</param>
        /// <returns>The angulation in degrees.</returns>
        public double? GetAngulation(int frame)
        {
            return GetAngle(m_Angulations, frame);
        }

        private static double? GetAngle(double[] angles, int frame)
        {
            return frame >= 0 && frame < angles.Length ? angles[frame] : (double?)null;
        }
    }

    /// <summary>
    /// The patient's data of an image set.
    /// </summary>
    public class PatientData : IPatientData
    {
        /// <inheritdoc />
        public double Height { get; set; }

        /// <inheritdoc />
        public double Weight { get; set; }

        /// <inheritdoc />
        public string AgeAsString { get; set; }
    }

    /// <summary>
    /// One frame held in a file.
    /// </summary>
    public class ImageFrame : IImageFrame
    {
        /// <inheritdoc />
        public ImageFileInfo FileInfo { get; set; }
    }

    /// <summary>
    /// A plain in-memory X-ray image set: a multi-frame file with the angles of each frame.
    /// </summary>
    public class InMemoryXRayImageSet : IImageSet
    {
        /// <summary>
        /// Initializes an image set with one frame for each angle pair, all held in one file.
        /// </summary>
        /// <param name="fileName">The file that holds the frames.</param>
        /// <param name="seriesNumber">The series number.</param>
        /// <param name="patientData">The patient's data.</param>
        /// <param name="rotations">The rotation of each frame in degrees.</param>
        /// <param name="angulations">The angulation of each frame in degrees.</param>
        public InMemoryXRayImageSet(string fileName, string seriesNumber, IPatientData patientData, double[] rotations, double[] angulations)
        {
            Frames = new List<IImageFrame>();
            for (int frame = 0; frame < rotations.Length; frame++)
            {
                Frames.Add(new ImageFrame { FileInfo = new ImageFileInfo { FileName = fileName } });
            }

            SeriesNumber = seriesNumber;
            PatientData = patientData;
            GeneralImageInfo = new XRayGeneralImageInfo(rotations, angulations);
        }

        /// <inheritdoc />
        public IList<IImageFrame> Frames { get; private set; }

        /// <inheritdoc />
        public int FrameCount => Frames.Count;

        /// <inheritdoc />
        public GeneralImageInfo GeneralImageInfo { get; private set; }

        /// <inheritdoc />
        public string SeriesNumber { get; private set; }

        /// <inheritdoc />
        public IPatientData PatientData { get; private set; }
    }
}
