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
            ColumnPresetID ob = new ColumnPresetID(this.Usecase, this.BeamType, this.ID);
            return ob;
        }

        // ****************************************
        public override string ToString()
        {
            string data = "";
            data += String.Format("Usecase/BeamType/ID={0}/{1}/{2}", this.Usecase, this.BeamType, this.ID);
            return data;
        }
    }
}
