/*
 * Groups the knife and sample positions of the slicer as a WCF data contract. These are the knife
 * positions before and after a slice, at camera centre and when parked, plus a safe-down offset
 * and the sample exchange and park positions. It is passed through Set/GetSlicerCuttingParameters
 * and pushed in OnSlicerCuttingParametersChanged. All seven members are doubles with no unit or
 * range enforced here, so the class stores whatever the sender gives.
 */
using System;
using System.Runtime.Serialization;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // class SlicerCuttingParameters
    [DataContract]
    public class SlicerCuttingParameters : ICloneable
    {
        // ****************************************
        [DataMember]
        public double KnifeBeforeSlice { get; set; }

        // ****************************************
        [DataMember]
        public double KnifeAfterSlice { get; set; }

        // ****************************************
        [DataMember]
        public double KnifeCameraCenter { get; set; }

        // ****************************************
        [DataMember]
        public double KnifeParkPosition { get; set; }

        // ****************************************
        [DataMember]
        public double SampleSafeDownByOffset { get; set; }

        // ****************************************
        [DataMember]
        public double SampleExchangePosition { get; set; }

        // ****************************************
        [DataMember]
        public double SampleParkPosition { get; set; }

        // ****************************************
        public SlicerCuttingParameters()
        {
            // All seven start at 0.0 only when built in code; a deserialized object takes its
            // values from the message, and any member the message lacks keeps its type default,
            // which is also 0.0.
            this.KnifeBeforeSlice = 0.0;
            this.KnifeAfterSlice = 0.0;
            this.KnifeCameraCenter = 0.0;
            this.KnifeParkPosition = 0.0;
            this.SampleSafeDownByOffset = 0.0;
            this.SampleExchangePosition = 0.0;
            this.SampleParkPosition = 0.0;
        }

        // ****************************************
        public object Clone()
        {
            // Members are copied one by one, so a new position added to the class needs a line
            // here too, or the copy will hold 0.0 for it.
            SlicerCuttingParameters ob = new SlicerCuttingParameters();
            ob.KnifeBeforeSlice = this.KnifeBeforeSlice;
            ob.KnifeAfterSlice = this.KnifeAfterSlice;
            ob.KnifeCameraCenter = this.KnifeCameraCenter;
            ob.KnifeParkPosition = this.KnifeParkPosition;
            ob.SampleSafeDownByOffset = this.SampleSafeDownByOffset;
            ob.SampleExchangePosition = this.SampleExchangePosition;
            ob.SampleParkPosition = this.SampleParkPosition;
            return ob;
        }

        // ****************************************
        public override string ToString()
        {
            // Each value is formatted with the current culture and followed by ", ", for example
            // "KnifeBeforeSlice=1.25, KnifeAfterSlice=0.75, ...", ending with the separator.
            string data = "";
            data += String.Format("KnifeBeforeSlice={0}, ", this.KnifeBeforeSlice);
            data += String.Format("KnifeAfterSlice={0}, ", this.KnifeAfterSlice);
            data += String.Format("KnifeCameraCenter={0}, ", this.KnifeCameraCenter);
            data += String.Format("KnifeParkPosition={0}, ", this.KnifeParkPosition);
            data += String.Format("SampleSafeDownByOffset={0}, ", this.SampleSafeDownByOffset);
            data += String.Format("SampleExchangePosition={0}, ", this.SampleExchangePosition);
            data += String.Format("SampleParkPosition={0}, ", this.SampleParkPosition);
            return data;
        }
    }
}
