/*
 * Wraps each payload that the XTUI callback delivers in an EventArgs subclass, so XTUIAPICallback
 * can raise standard EventHandler<T> events for parameter, status, state and preset changes and
 * for free-form messages. Every constructor only stores the reference it is handed, with no copy
 * or check, so handlers see the very object the callback received, null included. The properties
 * have public setters, and all handlers of one event share a single args instance, so a handler
 * that replaces the payload changes what later handlers see.
 */
using System;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // class SlicerCuttingParameters_EventArgs
    public class SlicerCuttingParameters_EventArgs : EventArgs
    {
        // ****************************************
        public SlicerCuttingParameters SlicerCuttingParameters { get; set; }

        // ****************************************
        public SlicerCuttingParameters_EventArgs(SlicerCuttingParameters value)
        {
            // The parameters object is shared, not cloned; a subscriber that keeps or edits it
            // while others read it should call its Clone first.
            this.SlicerCuttingParameters = value;
        }
    }

    // ****************************************************************************
    // class SampleSlicingStatus_EventArgs
    public class SampleSlicingStatus_EventArgs : EventArgs
    {
        // ****************************************
        public SampleSlicingStatus SampleSlicingStatus { get; set; }

        // ****************************************
        public SampleSlicingStatus_EventArgs(SampleSlicingStatus value)
        {
            this.SampleSlicingStatus = value;
        }
    }

    // ****************************************************************************
    // class PolishingUsecaseParameters_EventArgs
    public class PolishingUsecaseParameters_EventArgs : EventArgs
    {
        // ****************************************
        public PolishingUsecaseParameters PolishingUsecaseParameters { get; set; }

        // ****************************************
        public PolishingUsecaseParameters_EventArgs(PolishingUsecaseParameters value)
        {
            this.PolishingUsecaseParameters = value;
        }
    }

    // ****************************************************************************
    // class PolishingUsecaseState_EventArgs
    public class PolishingUsecaseState_EventArgs : EventArgs
    {
        // ****************************************
        public PolishingUsecaseState PolishingUsecaseState { get; set; }

        // ****************************************
        public PolishingUsecaseState_EventArgs(PolishingUsecaseState value)
        {
            this.PolishingUsecaseState = value;
        }
    }

    // ****************************************************************************
    // class ColumnPresetID_EventArgs
    public class ColumnPresetID_EventArgs : EventArgs
    {
        // ****************************************
        public ColumnPresetID ColumnPresetID { get; set; }

        // ****************************************
        public ColumnPresetID_EventArgs(ColumnPresetID value)
        {
            // Only the key of the changed preset is carried; the preset's XML itself is reachable
            // through GetColumnPreset with this ID.
            this.ColumnPresetID = value;
        }
    }

    // ****************************************************************************
    // class Message_EventArgs
    public class Message_EventArgs : EventArgs
    {
        // ****************************************
        public string Command { get; set; }

        // ****************************************
        public string Data { get; set; }

        // ****************************************
        public Message_EventArgs(string command, string data)
        {
            // Command and Data are plain strings with no format imposed here; their meaning is up
            // to the sender and the handler.
            this.Command = command;
            this.Data = data;
        }
    }

    // ****************************************************************************
    // class MessageData_EventArgs
    public class MessageData_EventArgs : EventArgs
    {
        // ****************************************
        public string Command { get; set; }

        // ****************************************
        public byte[] Data { get; set; }

        // ****************************************
        public MessageData_EventArgs(string command, byte[] data)
        {
            // The byte array is stored by reference, so a handler that changes its contents
            // changes them for every other handler of the same event.
            this.Command = command;
            this.Data = data;
        }
    }
}
