/*
 * Holds the settings of a polishing run, which are the number of slices, slice thickness, cutting
 * velocity and imaging cadence, as a WCF data contract exchanged through
 * Set/GetPolishingUsecaseParameters and pushed back in OnPolishingUsecaseParametersChanged. Every
 * member is a value type, so Clone yields a fully independent copy.
 */
using System;
using System.Runtime.Serialization;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // class PolishingUsecaseParameters
    [DataContract]
    public class PolishingUsecaseParameters : ICloneable
    {
        // ****************************************
        [DataMember]
        public int NumberOfSlices { get; set; }

        // ****************************************
        [DataMember]
        public double SliceThickness { get; set; }

        // ****************************************
        [DataMember]
        public double CuttingVelocity { get; set; }

        // ****************************************
        [DataMember]
        public bool TakeImage { get; set; }

        // ****************************************
        [DataMember]
        public int TakeImageEveryNSlices { get; set; }

        // ****************************************
        public PolishingUsecaseParameters()
        {
            // DataContractSerializer does not run this constructor when it deserializes, so these
            // zero defaults apply only to instances created in code.
            this.NumberOfSlices = 0;
            this.SliceThickness = 0.0;
            this.CuttingVelocity = 0.0;
            this.TakeImage = false;
            this.TakeImageEveryNSlices = 0;
        }

        // ****************************************
        public object Clone()
        {
            // Properties are copied one by one; a property added to the class must also be added
            // here, or clones will come back with its default value.
            PolishingUsecaseParameters ob = new PolishingUsecaseParameters();
            ob.NumberOfSlices = this.NumberOfSlices;
            ob.SliceThickness = this.SliceThickness;
            ob.CuttingVelocity = this.CuttingVelocity;
            ob.TakeImage = this.TakeImage;
            ob.TakeImageEveryNSlices = this.TakeImageEveryNSlices;
            return ob;
        }

        // ****************************************
        public override string ToString()
        {
            // Produces for example "NumberOfSlices=10, SliceThickness=0.5, CuttingVelocity=2,
            // TakeImage=True, TakeImageEveryNSlices=5, " with the trailing separator kept; doubles
            // use the current culture, so 0.5 may print as 0,5.
            string data = "";
            data += String.Format("NumberOfSlices={0}, ", this.NumberOfSlices);
            data += String.Format("SliceThickness={0}, ", this.SliceThickness);
            data += String.Format("CuttingVelocity={0}, ", this.CuttingVelocity);
            data += String.Format("TakeImage={0}, ", this.TakeImage);
            data += String.Format("TakeImageEveryNSlices={0}, ", this.TakeImageEveryNSlices);
            return data;
        }
    }
}
