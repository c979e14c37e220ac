/*
 * Defines the duplex WCF contract between the polishing/slicing use case and XTUI. It offers
 * request-reply calls for slicer and polishing settings, slicing status, column presets, user
 * guidance, slicer control locking and application state reports. Changes come back through
 * IXTUIAPICallback, which the connecting client must supply.
 */
using System.ServiceModel;
using WCFBidirectionalConnection.Interfaces;

namespace XTUI_MAPS.Interfaces
{
    // ****************************************************************************
    // interface IXTUIAPI
    [ServiceContract(CallbackContract = typeof(IXTUIAPICallback))]
    public interface IXTUIAPI : IWCFBidirectionalService
    {
        // ****************************************
        // Methods for communication between Polishing/Slicing usecase and XTUI

        [OperationContract]
        void SetSlicerCuttingParameters(SlicerCuttingParameters pars);

        [OperationContract]
        SlicerCuttingParameters GetSlicerCuttingParameters();


        [OperationContract]
        void SetSampleSlicingStatus(SampleSlicingStatus pars);

        [OperationContract]
        SampleSlicingStatus GetSampleSlicingStatus();


        [OperationContract]
        void SetPolishingUsecaseParameters(PolishingUsecaseParameters pars);

        [OperationContract]
        PolishingUsecaseParameters GetPolishingUsecaseParameters();

        [OperationContract]
        PolishingUsecaseState GetPolishingUsecaseState();


        /// <summary>
        /// Presets are addressed at two levels: these calls take the XML for a use case and beam
        /// type as a whole, while SetColumnPreset and GetColumnPreset address a single preset
        /// through a ColumnPresetID holding the same two strings plus an ID. The XML travels as an
        /// unparsed string.
        /// </summary>
        [OperationContract]
        void SetColumnPresets(string Usecase, string beamtype, string dataInXMLformat);

        [OperationContract]
        string GetColumnPresets(string Usecase, string beamtype);

        [OperationContract]
        void SetColumnPreset(ColumnPresetID presetID, string dataInXMLformat);

        [OperationContract]
        string GetColumnPreset(ColumnPresetID presetID);


        [OperationContract]
        OperationResult ShowUserGuidance(string userGuidance, int page);

        [OperationContract]
        void CloseUserGuidance();


        /// <summary>
        /// No operation in this contract is marked one-way, so even these void calls block until
        /// the service returns.
        /// </summary>
        [OperationContract]
        void LockSlicerControls();

        [OperationContract]
        void UnlockSlicerControls();


        [OperationContract]
        void NotifyApplicationStateChange(string reportedState);

        [OperationContract]
        void NotifyAllPossibleApplicationStates(string[] reportedStates);
    }
}
