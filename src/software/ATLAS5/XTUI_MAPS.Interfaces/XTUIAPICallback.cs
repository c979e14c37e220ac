/*
 * Turns XTUI's duplex callbacks into .NET events. XTUIAPICallback implements the WCF callback
 * contract IXTUIAPICallback, and on each incoming call it wraps the payload in the matching
 * EventArgs type and raises the event declared by IXTUIAPICallbackEvents. Consumers can subscribe
 * through that event interface alone. The five change notifications are one-way, while the two
 * message callbacks are request-reply, so their sender waits until every handler has returned.
 */
using System;
using System.ServiceModel;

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

        /// <summary>
        /// One-way, like the other change notifications: the sender gets no reply and no fault back
        /// from a handler.
        /// </summary>
        [OperationContract(IsOneWay = true)]
        void OnSampleSlicingStatusChanged(SampleSlicingStatus data);

        [OperationContract(IsOneWay = true)]
        void OnPolishingUsecaseParametersChanged(PolishingUsecaseParameters data);

        [OperationContract(IsOneWay = true)]
        void OnPolishingUsecaseStateChanged(PolishingUsecaseState data);

        [OperationContract(IsOneWay = true)]
        void OnColumnPresetChanged(ColumnPresetID data);


        /// <summary>
        /// Without IsOneWay this is request-reply: the service's call completes only after this
        /// method and its handlers finish, and an exception from a handler is reported back to that
        /// call.
        /// </summary>
        [OperationContract]
        void OnSendMessage(string command, string data);

        [OperationContract]
        void OnSendMessageData(string command, byte[] data);
    }


    // ****************************************************************************
    // interface IXTUIAPICallbackEvents
    public interface IXTUIAPICallbackEvents
    {
        /// <summary>
        /// Lets subscribers depend on the events alone, without the WCF-facing callback methods.
        /// </summary>
        event EventHandler<SlicerCuttingParameters_EventArgs> SlicerCuttingParametersChanged;
        event EventHandler<SampleSlicingStatus_EventArgs> SampleSlicingStatusChanged;
        event EventHandler<PolishingUsecaseParameters_EventArgs> PolishingUsecaseParametersChanged;
        event EventHandler<PolishingUsecaseState_EventArgs> PolishingUsecaseStateChanged;
        event EventHandler<ColumnPresetID_EventArgs> ColumnPresetChanged;

        event EventHandler<Message_EventArgs> MessageArrived;
        event EventHandler<MessageData_EventArgs> MessageDataArrived;
    }


    // ****************************************************************************
    // class XTUIAPICallback
    // Receives XTUI's callbacks (hand an instance to WCF as the callback) and raises them as events.
    public class XTUIAPICallback : IXTUIAPICallback, IXTUIAPICallbackEvents
    {
        public event EventHandler<SlicerCuttingParameters_EventArgs> SlicerCuttingParametersChanged;
        public event EventHandler<SampleSlicingStatus_EventArgs> SampleSlicingStatusChanged;
        public event EventHandler<PolishingUsecaseParameters_EventArgs> PolishingUsecaseParametersChanged;
        public event EventHandler<PolishingUsecaseState_EventArgs> PolishingUsecaseStateChanged;
        public event EventHandler<ColumnPresetID_EventArgs> ColumnPresetChanged;
        public event EventHandler<Message_EventArgs> MessageArrived;
        public event EventHandler<MessageData_EventArgs> MessageDataArrived;

        // ****************************************
        public void OnSlicerCuttingParametersChanged(SlicerCuttingParameters data)
        {
            // The ?. operator reads the delegate once, so with no subscribers the notification is
            // dropped, and a handler removed concurrently cannot cause a null call. Handlers run
            // synchronously on the thread that delivers the callback.
            this.SlicerCuttingParametersChanged?.Invoke(this, new SlicerCuttingParameters_EventArgs(data));
        }

        // ****************************************
        public void OnSampleSlicingStatusChanged(SampleSlicingStatus data)
        {
            this.SampleSlicingStatusChanged?.Invoke(this, new SampleSlicingStatus_EventArgs(data));
        }

        // ****************************************
        public void OnPolishingUsecaseParametersChanged(PolishingUsecaseParameters data)
        {
            this.PolishingUsecaseParametersChanged?.Invoke(this, new PolishingUsecaseParameters_EventArgs(data));
        }

        // ****************************************
        public void OnPolishingUsecaseStateChanged(PolishingUsecaseState data)
        {
            this.PolishingUsecaseStateChanged?.Invoke(this, new PolishingUsecaseState_EventArgs(data));
        }

        // ****************************************
        public void OnColumnPresetChanged(ColumnPresetID data)
        {
            this.ColumnPresetChanged?.Invoke(this, new ColumnPresetID_EventArgs(data));
        }

        // ****************************************
        public void OnSendMessage(string command, string data)
        {
            // The string pair passes through untouched; the two message kinds differ only in
            // whether Data is text or bytes.
            this.MessageArrived?.Invoke(this, new Message_EventArgs(command, data));
        }

        // ****************************************
        public void OnSendMessageData(string command, byte[] data)
        {
            // With no MessageDataArrived subscriber the bytes are discarded, and the sender still
            // gets a normal reply.
            this.MessageDataArrived?.Invoke(this, new MessageData_EventArgs(command, data));
        }
    }
}
