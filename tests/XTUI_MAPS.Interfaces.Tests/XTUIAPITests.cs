/*
 * Tests each IXTUIAPI operation end to end over net.tcp against an XTUIService hosted in the test
 * process, with an XTUIAPICallback on the client side. xUnit builds a new XTUIAPITests for every
 * test, so each test gets its own service, port, host and channel, and Dispose aborts both ends
 * afterwards. Callback events are awaited through the Raised helper because they arrive on a WCF
 * thread. Plain state is checked by reading the hosted service object. XTUIAPICallbackTests checks
 * the callback class alone, without WCF.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using WCFBidirectionalConnection.Interfaces;
using Xunit;
using XTUI;
using XTUI_MAPS.Interfaces;

namespace XTUI_MAPS.Interfaces.Tests
{
    // Each job through WCF: the XTUI stand-in hosted on a free localhost port,
    // the usecase connected with an XTUIAPICallback as its callback.
    public class XTUIAPITests : IDisposable
    {
        readonly XTUIService xtui = new XTUIService();
        readonly XTUIAPICallback callback = new XTUIAPICallback();
        readonly ServiceHost host;
        readonly IXTUIAPI api;

        public XTUIAPITests()
        {
            // Binding a listener to port 0 lets the operating system pick a free port; the
            // listener is stopped again so that the service host can bind that port just after.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string address = $"net.tcp://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/XTUIAPI";
            listener.Stop();
            var binding = new NetTcpBinding(SecurityMode.None);
            // Handing WCF this instance lets the test read and drive the same object the client is
            // talking to.
            this.host = new ServiceHost(this.xtui);
            this.host.AddServiceEndpoint(typeof(IXTUIAPI), binding, address);
            this.host.Open();
            this.api = new DuplexChannelFactory<IXTUIAPI>(this.callback, binding, address).CreateChannel();
        }

        public void Dispose()
        {
            ((IClientChannel)this.api).Abort();
            this.host.Abort();
        }

        /// <summary>
        /// Attaches a handler, runs the action and waits up to ten seconds for the first event;
        /// TrySetResult ignores any later raise instead of throwing. On a timeout the test fails
        /// with the event args type's name.
        /// </summary>
        static T Raised<T>(Action<EventHandler<T>> attach, Action act) where T : EventArgs
        {
            var raised = new TaskCompletionSource<T>();
            attach((sender, e) => raised.TrySetResult(e));
            act();
            Assert.True(raised.Task.Wait(10000), typeof(T).Name + " not raised");
            return raised.Task.Result;
        }

        [Fact]
        public void SlicerCuttingParameters()
        {
            var pars = new SlicerCuttingParameters { KnifeBeforeSlice = 1.5, SampleParkPosition = 7.5 };
            var raised = Raised<SlicerCuttingParameters_EventArgs>(h => this.callback.SlicerCuttingParametersChanged += h,
                () => this.api.SetSlicerCuttingParameters(pars));
            Assert.Equal(pars.ToString(), raised.SlicerCuttingParameters.ToString());
            Assert.Equal(pars.ToString(), this.api.GetSlicerCuttingParameters().ToString());
        }

        [Fact]
        public void SampleSlicingStatus()
        {
            var status = new SampleSlicingStatus { PerformedSlices = 12, TotalDepth = 0.25 };
            var raised = Raised<SampleSlicingStatus_EventArgs>(h => this.callback.SampleSlicingStatusChanged += h,
                () => this.api.SetSampleSlicingStatus(status));
            Assert.Equal(status.ToString(), raised.SampleSlicingStatus.ToString());
            Assert.Equal(status.ToString(), this.api.GetSampleSlicingStatus().ToString());
        }

        [Fact]
        public void PolishingUsecaseParameters()
        {
            var pars = new PolishingUsecaseParameters { NumberOfSlices = 40, TakeImage = true, TakeImageEveryNSlices = 4 };
            var raised = Raised<PolishingUsecaseParameters_EventArgs>(h => this.callback.PolishingUsecaseParametersChanged += h,
                () => this.api.SetPolishingUsecaseParameters(pars));
            Assert.Equal(pars.ToString(), raised.PolishingUsecaseParameters.ToString());
            Assert.Equal(pars.ToString(), this.api.GetPolishingUsecaseParameters().ToString());
        }

        [Fact]
        public void PolishingUsecaseStateChangedByXTUI()
        {
            // This Get call checks the default state and also makes the service store the client's
            // callback channel. Without an earlier API call, ChangePolishingUsecaseState would
            // find no callback and the event would never come.
            Assert.Equal(TaskState.NotRunning, this.api.GetPolishingUsecaseState().ExecutionState);
            var state = new PolishingUsecaseState { ExecutionState = TaskState.Running, Description = "slicing" };
            var raised = Raised<PolishingUsecaseState_EventArgs>(h => this.callback.PolishingUsecaseStateChanged += h,
                () => this.xtui.ChangePolishingUsecaseState(state));
            Assert.Equal(state.ToString(), raised.PolishingUsecaseState.ToString());
            Assert.Equal(state.ToString(), this.api.GetPolishingUsecaseState().ToString());
        }

        [Fact]
        public void ColumnPresets()
        {
            this.api.SetColumnPresets("Polishing", "Ion", "<presets/>");
            Assert.Equal("<presets/>", this.api.GetColumnPresets("Polishing", "Ion"));
            // A key that was never set gives null, because Lookup ignores the result of
            // TryGetValue.
            Assert.Null(this.api.GetColumnPresets("Polishing", "Electron"));

            var id = new ColumnPresetID("Polishing", "Ion", "Preset1");
            var raised = Raised<ColumnPresetID_EventArgs>(h => this.callback.ColumnPresetChanged += h,
                () => this.api.SetColumnPreset(id, "<preset/>"));
            Assert.Equal(id.ToString(), raised.ColumnPresetID.ToString());
            // A separately built ID with the same parts finds the preset, since the key is the
            // ID's ToString, not the object itself.
            Assert.Equal("<preset/>", this.api.GetColumnPreset(new ColumnPresetID("Polishing", "Ion", "Preset1")));
            Assert.Null(this.api.GetColumnPreset(new ColumnPresetID("Polishing", "Ion", "Preset2")));
        }

        [Fact]
        public void UserGuidance()
        {
            Assert.Equal(OperationResult.Success, this.api.ShowUserGuidance("Insert the sample", 2));
            Assert.Equal("Insert the sample", this.xtui.UserGuidance);
            Assert.Equal(2, this.xtui.UserGuidancePage);
            // Empty guidance is refused with Failed before anything is stored.
            Assert.Equal(OperationResult.Failed, this.api.ShowUserGuidance("", 1));
            this.api.CloseUserGuidance();
            Assert.Null(this.xtui.UserGuidance);
        }

        [Fact]
        public void SlicerControls()
        {
            this.api.LockSlicerControls();
            Assert.True(this.xtui.SlicerControlsLocked);
            this.api.UnlockSlicerControls();
            Assert.False(this.xtui.SlicerControlsLocked);
        }

        [Fact]
        public void ApplicationStates()
        {
            this.api.NotifyAllPossibleApplicationStates(new[] { "Idle", "Slicing" });
            this.api.NotifyApplicationStateChange("Slicing");
            // Assert.Equal compares the arrays element by element, not by reference.
            Assert.Equal(new[] { "Idle", "Slicing" }, this.xtui.PossibleApplicationStates);
            Assert.Equal("Slicing", this.xtui.ApplicationState);
        }
    }

    /// <summary>
    /// Calls the callback's On methods directly. With no handler attached they must not throw. Once
    /// handlers are attached, the events fire on the calling thread, since the results are checked
    /// straight afterwards without waiting.
    /// </summary>
    public class XTUIAPICallbackTests
    {
        [Fact]
        public void MessagesRaisedOnlyToAttachedHandlers()
        {
            var callback = new XTUIAPICallback();
            callback.OnSendMessage("Status", "no handler attached");
            callback.OnPolishingUsecaseStateChanged(new PolishingUsecaseState());

            Message_EventArgs message = null;
            MessageData_EventArgs messageData = null;
            callback.MessageArrived += (sender, e) => message = e;
            callback.MessageDataArrived += (sender, e) => messageData = e;
            callback.OnSendMessage("Status", "slicing started");
            callback.OnSendMessageData("Image", new byte[] { 1, 2, 3 });
            Assert.Equal("Status", message.Command);
            Assert.Equal("slicing started", message.Data);
            Assert.Equal("Image", messageData.Command);
            Assert.Equal(new byte[] { 1, 2, 3 }, messageData.Data);
        }
    }
}
