/*
 * Runs a console demonstration that hosts an XTUIService in this process over net.tcp. It connects
 * to the service through a duplex channel with an XTUIAPICallback and calls each IXTUIAPI
 * operation once, printing the results. State that the API does not return is read straight off
 * the hosted object, which works because host and client share one service instance.
 */
using System;
using System.ServiceModel;
using System.Threading;
using XTUI;
using XTUI_MAPS.Interfaces;

namespace XTUI_MAPS.Example
{
    // ****************************************************************************
    // Hosts the XTUI stand-in, connects to it as the polishing/slicing usecase and goes once through each job.
    public static class Program
    {
        // ****************************************
        public static void Main(string[] args)
        {
            // The first command-line argument, if given, replaces the default address, and host
            // and client both use this one address.
            string address = args.Length > 0 ? args[0] : "net.tcp://localhost:8731/XTUIAPI";
            var binding = new NetTcpBinding(SecurityMode.None);
            var xtui = new XTUIService();
            // Passing an instance rather than a type makes WCF serve every call with this one
            // object, which WCF accepts only for a service marked InstanceContextMode.Single.
            var host = new ServiceHost(xtui);
            host.AddServiceEndpoint(typeof(IXTUIAPI), binding, address);
            host.Open();
            Console.WriteLine("XTUI stand-in serves IXTUIAPI at " + address);

            var callback = new XTUIAPICallback();
            // Handlers are attached before the channel exists so that the callbacks raised by the
            // first Set call below are already printed.
            callback.SlicerCuttingParametersChanged += (s, e) => Console.WriteLine("  event SlicerCuttingParametersChanged: " + e.SlicerCuttingParameters);
            callback.SampleSlicingStatusChanged += (s, e) => Console.WriteLine("  event SampleSlicingStatusChanged: " + e.SampleSlicingStatus);
            callback.PolishingUsecaseParametersChanged += (s, e) => Console.WriteLine("  event PolishingUsecaseParametersChanged: " + e.PolishingUsecaseParameters);
            callback.PolishingUsecaseStateChanged += (s, e) => Console.WriteLine("  event PolishingUsecaseStateChanged: " + e.PolishingUsecaseState);
            callback.ColumnPresetChanged += (s, e) => Console.WriteLine("  event ColumnPresetChanged: " + e.ColumnPresetID);
            callback.MessageArrived += (s, e) => Console.WriteLine("  event MessageArrived: " + e.Command + " " + e.Data);
            callback.MessageDataArrived += (s, e) => Console.WriteLine("  event MessageDataArrived: " + e.Command + " " + e.Data.Length + " bytes");
            // The callback object receives the calls made by the service, and the client must use
            // the same binding as the host.
            IXTUIAPI api = new DuplexChannelFactory<IXTUIAPI>(callback, binding, address).CreateChannel();

            api.SetSlicerCuttingParameters(new SlicerCuttingParameters { KnifeBeforeSlice = 1.5, KnifeAfterSlice = 2.5 });
            Console.WriteLine("GetSlicerCuttingParameters: " + api.GetSlicerCuttingParameters());
            api.SetSampleSlicingStatus(new SampleSlicingStatus { PerformedSlices = 12, TotalDepth = 0.25 });
            Console.WriteLine("GetSampleSlicingStatus: " + api.GetSampleSlicingStatus());
            api.SetPolishingUsecaseParameters(new PolishingUsecaseParameters { NumberOfSlices = 40, SliceThickness = 0.05 });
            Console.WriteLine("GetPolishingUsecaseParameters: " + api.GetPolishingUsecaseParameters());

            // This call reaches the service object directly, not through WCF, so it can only reach
            // the client through the callback channel the service stored during the earlier API
            // calls. The pause gives that callback time to print before the Get line.
            xtui.ChangePolishingUsecaseState(new PolishingUsecaseState { ExecutionState = TaskState.Running, Description = "slicing" });
            Thread.Sleep(500);
            Console.WriteLine("GetPolishingUsecaseState: " + api.GetPolishingUsecaseState());

            api.SetColumnPresets("Polishing", "Ion", "<presets/>");
            Console.WriteLine("GetColumnPresets(Polishing, Ion): " + api.GetColumnPresets("Polishing", "Ion"));
            var presetID = new ColumnPresetID("Polishing", "Ion", "Preset1");
            api.SetColumnPreset(presetID, "<preset/>");
            Console.WriteLine("GetColumnPreset(" + presetID + "): " + api.GetColumnPreset(presetID));

            Console.WriteLine("ShowUserGuidance(\"Insert the sample\", 1): " + api.ShowUserGuidance("Insert the sample", 1));
            // An empty text gives Failed and leaves the earlier guidance in place;
            // CloseUserGuidance then sets it to null, so "nothing" is printed.
            Console.WriteLine("ShowUserGuidance(\"\", 1): " + api.ShowUserGuidance("", 1));
            api.CloseUserGuidance();
            Console.WriteLine("CloseUserGuidance: XTUI shows " + (xtui.UserGuidance ?? "nothing"));

            api.LockSlicerControls();
            Console.WriteLine("LockSlicerControls: locked=" + xtui.SlicerControlsLocked);
            api.UnlockSlicerControls();
            Console.WriteLine("UnlockSlicerControls: locked=" + xtui.SlicerControlsLocked);

            api.NotifyAllPossibleApplicationStates(new[] { "Idle", "Slicing" });
            api.NotifyApplicationStateChange("Slicing");
            Console.WriteLine("Application state: " + xtui.ApplicationState + " of " + string.Join(", ", xtui.PossibleApplicationStates));

            // These calls raise the local events directly, with no WCF traffic involved.
            callback.OnSendMessage("Status", "slicing started");
            callback.OnSendMessageData("Image", new byte[] { 1, 2, 3 });

            ((IClientChannel)api).Abort();
            // Abort ends the client channel and the host at once, without a graceful close.
            host.Abort();
        }
    }
}
