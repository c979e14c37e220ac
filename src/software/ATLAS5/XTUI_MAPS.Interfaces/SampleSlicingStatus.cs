/*
 * Carries the progress of a slicing run, which is the slice count, total depth and last cutting
 * position, as a WCF data contract sent with SetSampleSlicingStatus, read with
 * GetSampleSlicingStatus and pushed in OnSampleSlicingStatusChanged. Clone and ToString follow the
 * same member-by-member pattern as the other payload types.
 */
using System;
using System.Runtime.Serialization;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // class SampleSlicingStatus
    [DataContract]
    public class SampleSlicingStatus : ICloneable
    {
        // ****************************************
        [DataMember]
        public int PerformedSlices { get; set; }

        // ****************************************
        [DataMember]
        public double TotalDepth { get; set; }

        // ****************************************
        [DataMember]
        public double LastCuttingPosition { get; set; }

        // ****************************************
        public SampleSlicingStatus()
        {
            // Zero values describe a run with no slices yet; deserialization does not call this
            // constructor.
            this.PerformedSlices = 0;
            this.TotalDepth = 0.0;
            this.LastCuttingPosition = 0.0;
        }

        // ****************************************
        public object Clone()
        {
            SampleSlicingStatus ob = new SampleSlicingStatus();
            ob.PerformedSlices = this.PerformedSlices;
            ob.TotalDepth = this.TotalDepth;
            ob.LastCuttingPosition = this.LastCuttingPosition;
            return ob;
        }

        // ****************************************
        public override string ToString()
        {
            // Produces for example "PerformedSlices=3, TotalDepth=1.5, LastCuttingPosition=0.5, ",
            // which ends with a separator.
            string data = "";
            data += String.Format("PerformedSlices={0}, ", this.PerformedSlices);
            data += String.Format("TotalDepth={0}, ", this.TotalDepth);
            data += String.Format("LastCuttingPosition={0}, ", this.LastCuttingPosition);
            return data;
        }
    }
}
