// Stand-in for XTUI, the microscope user interface that serves IXTUIAPI. The real XTUI is a host
// program that is not here; this class only keeps what the usecase sets, hands it back, and calls
// the usecase back with the one-way On...Changed callbacks.
using System.Collections.Generic;
using System.ServiceModel;
using WCFBidirectionalConnection.Interfaces;
using XTUI_MAPS.Interfaces;

namespace XTUI
{
    // ****************************************************************************
    // class XTUIService
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class XTUIService : IXTUIAPI
    {
        private IXTUIAPICallback callback;
        private SlicerCuttingParameters slicerCuttingParameters = new SlicerCuttingParameters();
        private SampleSlicingStatus sampleSlicingStatus = new SampleSlicingStatus();
        private PolishingUsecaseParameters polishingUsecaseParameters = new PolishingUsecaseParameters();
        private PolishingUsecaseState polishingUsecaseState = new PolishingUsecaseState();
        private Dictionary<string, string> columnPresets = new Dictionary<string, string>();

        // ****************************************
        // What the usecase has shown, locked and reported
        public string UserGuidance { get; private set; }
        public int UserGuidancePage { get; private set; }
        public bool SlicerControlsLocked { get; private set; }
        public string ApplicationState { get; private set; }
        public string[] PossibleApplicationStates { get; private set; }

        // ****************************************
        // XTUI's own side: the polishing usecase state changes, the usecase that called last is told
        public void ChangePolishingUsecaseState(PolishingUsecaseState state)
        {
            this.polishingUsecaseState = state;
            if (this.callback != null)
            {
                this.callback.OnPolishingUsecaseStateChanged(state);
            }
        }

        // ****************************************
        private IXTUIAPICallback Caller()
        {
            this.callback = OperationContext.Current.GetCallbackChannel<IXTUIAPICallback>();
            return this.callback;
        }

        // ****************************************
        private string Lookup(string key)
        {
            string data;
            this.columnPresets.TryGetValue(key, out data);
            return data;
        }

        // ****************************************
        public void SetSlicerCuttingParameters(SlicerCuttingParameters pars)
        {
            this.slicerCuttingParameters = pars;
            this.Caller().OnSlicerCuttingParametersChanged(pars);
        }

        // ****************************************
        public SlicerCuttingParameters GetSlicerCuttingParameters()
        {
            this.Caller();
            return this.slicerCuttingParameters;
        }

        // ****************************************
        public void SetSampleSlicingStatus(SampleSlicingStatus pars)
        {
            this.sampleSlicingStatus = pars;
            this.Caller().OnSampleSlicingStatusChanged(pars);
        }

        // ****************************************
        public SampleSlicingStatus GetSampleSlicingStatus()
        {
            this.Caller();
            return this.sampleSlicingStatus;
        }

        // ****************************************
        public void SetPolishingUsecaseParameters(PolishingUsecaseParameters pars)
        {
            this.polishingUsecaseParameters = pars;
            this.Caller().OnPolishingUsecaseParametersChanged(pars);
        }

        // ****************************************
        public PolishingUsecaseParameters GetPolishingUsecaseParameters()
        {
            this.Caller();
            return this.polishingUsecaseParameters;
        }

        // ****************************************
        public PolishingUsecaseState GetPolishingUsecaseState()
        {
            this.Caller();
            return this.polishingUsecaseState;
        }

        // ****************************************
        public void SetColumnPresets(string Usecase, string beamtype, string dataInXMLformat)
        {
            this.Caller();
            this.columnPresets[Usecase + "/" + beamtype] = dataInXMLformat;
        }

        // ****************************************
        public string GetColumnPresets(string Usecase, string beamtype)
        {
            this.Caller();
            return this.Lookup(Usecase + "/" + beamtype);
        }

        // ****************************************
        public void SetColumnPreset(ColumnPresetID presetID, string dataInXMLformat)
        {
            this.columnPresets[presetID.ToString()] = dataInXMLformat;
            this.Caller().OnColumnPresetChanged(presetID);
        }

        // ****************************************
        public string GetColumnPreset(ColumnPresetID presetID)
        {
            this.Caller();
            return this.Lookup(presetID.ToString());
        }

        // ****************************************
        public OperationResult ShowUserGuidance(string userGuidance, int page)
        {
            this.Caller();
            if (string.IsNullOrEmpty(userGuidance))
            {
                return OperationResult.Failed;
            }
            this.UserGuidance = userGuidance;
            this.UserGuidancePage = page;
            return OperationResult.Success;
        }

        // ****************************************
        public void CloseUserGuidance()
        {
            this.Caller();
            this.UserGuidance = null;
            this.UserGuidancePage = 0;
        }

        // ****************************************
        public void LockSlicerControls()
        {
            this.Caller();
            this.SlicerControlsLocked = true;
        }

        // ****************************************
        public void UnlockSlicerControls()
        {
            this.Caller();
            this.SlicerControlsLocked = false;
        }

        // ****************************************
        public void NotifyApplicationStateChange(string reportedState)
        {
            this.Caller();
            this.ApplicationState = reportedState;
        }

        // ****************************************
        public void NotifyAllPossibleApplicationStates(string[] reportedStates)
        {
            this.Caller();
            this.PossibleApplicationStates = reportedStates;
        }
    }
}
