// Stand-in for the WCFBidirectionalConnection library (not served by any registry):
// only the two types that XTUI_MAPS.Interfaces uses.
using System.Runtime.Serialization;
using System.ServiceModel;

namespace WCFBidirectionalConnection.Interfaces
{
    // ****************************************************************************
    // interface IWCFBidirectionalService
    [ServiceContract]
    public interface IWCFBidirectionalService
    {
    }

    // ****************************************************************************
    // enum OperationResult
    [DataContract]
    public enum OperationResult
    {
        [EnumMember]
        Success,
        [EnumMember]
        Failed
    }
}
