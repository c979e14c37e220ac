using System;
using System.ServiceModel;
using WCFBidirectionalConnection.Interfaces;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // interface IXTUIAPICallback
    public interface IXTUIAPICallback
    {
        // ****************************************
        // Methods for communication between Polishing/Slicing usecase and XTUI

        [OperationContract(IsOneWay = true)]
        void OnSlicerCuttingParametersChanged(SlicerCuttingParameters data);

        [OperationContract(IsOneWay = true)]
        void OnSampleSlicingStatusChanged(SampleSlicingStatus data);

        [OperationContract(IsOneWay = true)]
        void OnPolishingUsecaseParametersChanged(PolishingUsecaseParameters data);

        [OperationContract(IsOneWay = true)]
        void OnPolishingUsecaseStateChanged(PolishingUsecaseState data);

        [OperationContract(IsOneWay = true)]
        void OnColumnPresetChanged(ColumnPresetID data);


        [OperationContract]
        void OnSendMessage(string command, string data);

        [OperationContract]
        void OnSendMessageData(string command, byte[] data);
    }


    // ****************************************************************************
    // interface IXTUIAPICallbackEvents
    public interface IXTUIAPICallbackEvents
    {
        event EventHandler<SlicerCuttingParameters_EventArgs> SlicerCuttingParametersChanged;
        event EventHandler<SampleSlicingStatus_EventArgs> SampleSlicingStatusChanged;
        event EventHandler<PolishingUsecaseParameters_EventArgs> PolishingUsecaseParametersChanged;
        event EventHandler<PolishingUsecaseState_EventArgs> PolishingUsecaseStateChanged;
        event EventHandler<ColumnPresetID_EventArgs> ColumnPresetChanged;

        event EventHandler<Message_EventArgs> MessageArrived;
        event EventHandler<MessageData_EventArgs> MessageDataArrived;
    }
}
