/*
 * Reports whether the polishing use case is running, through the two-value TaskState, together
 * with free text. Clients read it with GetPolishingUsecaseState or receive it through
 * OnPolishingUsecaseStateChanged; the shown contract has no operation to set it.
 */
using System;
using System.Runtime.Serialization;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // enum TaskState
    [DataContract]
    public enum TaskState
    {
        /// <summary>
        /// Because the enum is a data contract, only values marked EnumMember can be serialized, so
        /// any new state needs this attribute too.
        /// </summary>
        [EnumMember]
        NotRunning,
        [EnumMember]
        Running
    }

    // ****************************************************************************
    // class PolishingUsecaseState
    [DataContract]
    public class PolishingUsecaseState : ICloneable
    {
        // ****************************************
        [DataMember]
        public TaskState ExecutionState { get; set; }

        // ****************************************
        [DataMember]
        public string Description { get; set; }

        // ****************************************
        public PolishingUsecaseState()
        {
            // Description starts empty rather than null only for objects built here;
            // deserialization skips this constructor, so a Description missing from the message
            // arrives as null.
            this.ExecutionState = TaskState.NotRunning;
            this.Description = "";
        }

        // ****************************************
        public object Clone()
        {
            PolishingUsecaseState ob = new PolishingUsecaseState();
            ob.ExecutionState = this.ExecutionState;
            ob.Description = this.Description;
            return ob;
        }

        // ****************************************
        public override string ToString()
        {
            string data = "";
            data += String.Format("ExecutionState={0}, ", this.ExecutionState);
            data += String.Format("Description={0}, ", this.Description);
            return data;
        }
    }
}
