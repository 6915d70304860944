/*
 * Observable, data-contract-serialisable record of one image set's frame state: its id, its frame
 * count, the frame a contour belongs to, whether a contour exists, and the frame currently shown.
 * Each setter stores the value and raises PropertyChanged with the property name, even when the
 * value has not changed, so bound views refresh on every assignment. UpdateImageSetData copies one
 * instance into another property by property and keeps the destination object in place.
 */
using System.Runtime.Serialization;
using ZalnoVex.XrayCommon.MVVM;
using System;
// ReSharper disable MemberCanBeInternal

namespace ZalnoVex.Xva.Data
{
    [DataContract]
    public class ImageSetData : ObservableObject
    {
        private bool m_CountourAvailable;
        private Guid m_ImageSetId;
        private int m_ContourFrameNumber;
        private int m_CurrentFrameNumber;
        private int m_FrameCount;

        /// <summary>
        /// Writes into the existing destination instead of replacing it, so listeners already bound
        /// to it get one notification per property in the order of these assignments. A null
        /// argument throws at the first line.
        /// </summary>
        public static void UpdateImageSetData(ImageSetData destination, ImageSetData source)
        {
            destination.ContourFrameNumber = source.ContourFrameNumber;
            destination.CountourAvailable = source.CountourAvailable;
            destination.CurrentFrameNumber = source.CurrentFrameNumber;
            destination.FrameCount = source.FrameCount;
            destination.ImageSetId = source.ImageSetId;
        }
    
        /// <summary>
        /// The Order values fix the element order in the serialised contract; renaming a property
        /// changes its element name and so how stored data maps back to it.
        /// </summary>
        [DataMember(Order = 10)]
        public Guid ImageSetId
        {
            get { return m_ImageSetId; }
            set
            {
                m_ImageSetId = value;
                RaisePropertyChanged("ImageSetId");
            }
        }

        [DataMember(Order = 20)]
        public int FrameCount
        {
            get { return m_FrameCount; }
            set
            {
                m_FrameCount = value;
                RaisePropertyChanged("FrameCount");
            }
        }

        [DataMember(Order = 30)]
        public int ContourFrameNumber
        {
            get { return m_ContourFrameNumber; }
            set
            {
                m_ContourFrameNumber = value;
                RaisePropertyChanged("ContourFrameNumber");
            }
        }

        /// <summary>
        /// VentricleOrientationResult uses this flag to show ContourFrameNumber instead of
        /// CurrentFrameNumber.
        /// </summary>
        [DataMember(Order = 40)]
        public bool CountourAvailable
        {
            get { return m_CountourAvailable; }
            set
            {
                m_CountourAvailable = value;
                RaisePropertyChanged("CountourAvailable");
            }
        }

        [DataMember(Order = 50)]
        public int CurrentFrameNumber
        {
            get { return m_CurrentFrameNumber; }
            set
            {
                m_CurrentFrameNumber = value;
                RaisePropertyChanged("CurrentFrameNumber");
            }
        }
    }
}
