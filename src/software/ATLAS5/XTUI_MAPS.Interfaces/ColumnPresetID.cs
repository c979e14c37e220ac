/*
 * Names one column preset by three strings, use case, beam type and ID, and travels over WCF as a
 * data contract in the preset calls and change notifications of the XTUI contract. Equals and
 * GetHashCode are not overridden, so two instances holding the same strings compare unequal and
 * act as different dictionary keys.
 */
using System;
using System.Runtime.Serialization;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // class ColumnPresetID
    [DataContract]
    public class ColumnPresetID : ICloneable
    {
        // ****************************************
        public ColumnPresetID(string usecase, string beamtype, string id)
        {
            // Nothing is checked here: null or empty strings are stored exactly as given.
            this.Usecase = usecase;
            this.BeamType = beamtype;
            this.ID = id;
        }

        // ****************************************
        [DataMember]
        public string Usecase { get; set; }

        // ****************************************
        [DataMember]
        public string BeamType { get; set; }

        // ****************************************
        [DataMember]
        public string ID { get; set; }

        // ****************************************
        public object Clone()
        {
            return new ColumnPresetID(this.Usecase, this.BeamType, this.ID);
        }

        // ****************************************
        public override string ToString()
        {
            // Null properties format as empty text, for example "Usecase/BeamType/ID=A//7" when
            // BeamType is null.
            return String.Format("Usecase/BeamType/ID={0}/{1}/{2}", this.Usecase, this.BeamType, this.ID);
        }
    }
}
