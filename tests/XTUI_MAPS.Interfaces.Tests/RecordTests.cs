/*
 * Tests the data records that travel over WCF: each filled instance must name every given member
 * in ToString, survive a DataContractSerializer round trip with the same ToString, and clone into
 * a distinct object with the same ToString.
 */
using System.IO;
using System.Runtime.Serialization;
using Xunit;
using XTUI_MAPS.Interfaces;

namespace XTUI_MAPS.Interfaces.Tests
{
    // What WCF carries: each record survives a DataContractSerializer round trip,
    // clones into a separate equal object, and names every member in ToString().
    public class RecordTests
    {
        /// <summary>
        /// Every comparison goes through ToString, so a member that ToString leaves out is checked
        /// neither by the round trip nor by the clone.
        /// </summary>
        static void AssertRecord<T>(T record, params string[] members) where T : class, System.ICloneable
        {
            string text = record.ToString();
            foreach (string member in members)
            {
                Assert.Contains(member, text);
            }

            var serializer = new DataContractSerializer(typeof(T));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, record);
            // The stream is rewound after writing; otherwise ReadObject would start reading at its
            // end.
            stream.Position = 0;
            Assert.Equal(text, serializer.ReadObject(stream).ToString());

            object clone = record.Clone();
            Assert.NotSame(record, clone);
            Assert.Equal(text, clone.ToString());
        }

        [Fact]
        public void SlicerCuttingParameters()
        {
            // The expected doubles are built by string interpolation, which formats with the
            // current culture, so ToString must format them the same way; under a comma-decimal
            // culture, for example, 1.5 appears as 1,5.
            AssertRecord(new SlicerCuttingParameters
            {
                KnifeBeforeSlice = 1.5, KnifeAfterSlice = 2.5, KnifeCameraCenter = 3.5, KnifeParkPosition = 4.5,
                SampleSafeDownByOffset = 5.5, SampleExchangePosition = 6.5, SampleParkPosition = 7.5,
            },
            $"KnifeBeforeSlice={1.5}", $"KnifeAfterSlice={2.5}", $"KnifeCameraCenter={3.5}", $"KnifeParkPosition={4.5}",
            $"SampleSafeDownByOffset={5.5}", $"SampleExchangePosition={6.5}", $"SampleParkPosition={7.5}");
        }

        [Fact]
        public void SampleSlicingStatus()
        {
            AssertRecord(new SampleSlicingStatus { PerformedSlices = 12, TotalDepth = 0.25, LastCuttingPosition = 3.75 },
                "PerformedSlices=12", $"TotalDepth={0.25}", $"LastCuttingPosition={3.75}");
        }

        [Fact]
        public void PolishingUsecaseParameters()
        {
            AssertRecord(new PolishingUsecaseParameters
            {
                NumberOfSlices = 40, SliceThickness = 0.05, CuttingVelocity = 1.25, TakeImage = true, TakeImageEveryNSlices = 4,
            },
            "NumberOfSlices=40", $"SliceThickness={0.05}", $"CuttingVelocity={1.25}", "TakeImage=True", "TakeImageEveryNSlices=4");
        }

        [Fact]
        public void PolishingUsecaseState()
        {
            AssertRecord(new PolishingUsecaseState { ExecutionState = TaskState.Running, Description = "slicing" },
                "ExecutionState=Running", "Description=slicing");
        }

        [Fact]
        public void ColumnPresetID()
        {
            // ColumnPresetID prints one combined label and then its three parts joined by slashes;
            // XTUIService uses this same string as its dictionary key.
            AssertRecord(new ColumnPresetID("Polishing", "Ion", "Preset1"), "Usecase/BeamType/ID=Polishing/Ion/Preset1");
        }
    }
}
