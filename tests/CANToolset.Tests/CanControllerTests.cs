/*
 * Exercises the static CAN facade through its public calls against the shared Bus. Bus.Put places
 * an incoming frame line, and Bus.Wait or Bus.Since return the lines sent after a Bus.Mark. xUnit
 * makes a new instance for each test, so each test gets its own start mark and a driver that the
 * constructor has reset. The nested Domain runs in a separate application domain, which Without
 * builds while driver files are renamed away, so CAN chooses its driver again there.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using CAN_Controller;
using Xunit;

namespace CANToolset.Tests
{
    /// <summary>
    /// The CAN facade as a caller uses it, on the SingleCan stand-in this process selects (both
    /// drivers are installed), and in fresh application domains for the other selections.
    /// </summary>
    public class CanControllerTests
    {
        /// <summary>
        /// Bus offset at this test's start; checks on sent frames read only from here, so frames
        /// from earlier tests are not counted.
        /// </summary>
        readonly long start = Bus.Mark();

        /// <summary>
        /// Stops the queue, clears both callbacks and resets to 125 kbit/s, the rate the frame
        /// lines carry as 125000, so no test depends on what the one before it left.
        /// </summary>
        public CanControllerTests()
        {
            int baud = 125;
            Thread.Sleep(50);   // what the test before sent is heard, and then reset away
            CAN.CanStopReceiveQueue();
            CAN.CanRegisterCallback(null);
            CAN.CanRegisterErrorCallback(null);
            CAN.CanReset(ref baud);
            // Reads now wait up to 2000 ms for a frame put on the bus; tests that need an empty
            // read to fail at once set the receive timeout to 0.
            CAN.CanSetRxTxTimeouts(2000, 0);
        }

        /// <summary>
        /// Pads the data with zeros to eight bytes and sets length to the number of bytes given:
        /// Frame(0x10, 1) has length 1 and data 01 00 00 00 00 00 00 00.
        /// </summary>
        static CAN._CAN_MESSAGE_EXT Frame(uint id, params byte[] data)
        {
            return new CAN._CAN_MESSAGE_EXT { id = id, length = (ushort)data.Length, data = data.Concat(new byte[8 - data.Length]).ToArray() };
        }

        [Fact]
        public void ReadMessagePollsTheReadBufferWithinTheRxTimeout()
        {
            var msg = Frame(0);
            // With a zero receive timeout and nothing buffered, the read fails at once and the
            // last error is 3.
            CAN.CanSetRxTxTimeouts(0, 0);
            Assert.False(CAN.CanReadMessage(ref msg));
            Assert.Equal(3, CAN.CanGetLastError());
            // Bus lines hold the bit rate, hex ID, extended flag, remote flag, length, error flag
            // and eight hex bytes. This remote frame still carries two bytes, though ToString
            // leaves them out.
            Bus.Put("125000 321 0 1 2 0 2a 2b 00 00 00 00 00 00");
            CAN.CanSetRxTxTimeouts(2000, 0);
            Assert.True(CAN.CanReadMessage(ref msg));
            Assert.Equal("Count: 0 ID: 0x321 Time Stamp: " + msg.time_stamp + " Remote Request", msg.ToString());
            Assert.Equal(new byte[] { 0x2a, 0x2b }, msg.data.Take(msg.length));
        }

        [Fact]
        public void TheDescriptorIsReadBackAndFiltersWhatIsRead()
        {
            int descr = 0;
            var msg = Frame(0);
            // The ID sits in the top eleven bits: 0x123 << 21 is 0x24600000, and the same value
            // reads back.
            Assert.True(CAN.CanWriteDescriptor(1, 0x123 << 21, 0));
            Assert.True(CAN.CanReadDescriptor(1, ref descr));
            Assert.Equal(0x123 << 21, descr);
            Assert.False(CAN.CanReadDescriptor(16, ref descr));
            Assert.Equal(2, CAN.CanGetLastError());
            // The 0x321 frame comes first but does not pass descriptor 1, so the read returns the
            // 0x123 frame.
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("125000 123 0 0 0 0 00 00 00 00 00 00 00 00");
            Assert.True(CAN.CanReadMessage(ref msg));
            Assert.Equal(0x123u, msg.id);
        }

        [Fact]
        public void StatusAndLastErrorTellWhatTheDriverDid()
        {
            int baud = 300, status = 0;
            // 300 is not an accepted rate, so the call fails with last error 1 and the
            // constructor's 125 remains.
            Assert.False(CAN.CanSetBaudrate(ref baud));
            Assert.Equal(1, CAN.CanGetLastError());
            CAN.CanGetBaudrate(ref baud);
            Assert.Equal(125, baud);
            CAN.CanStartReceiveQueue();
            CAN.CanGetStatus(ref status);
            Assert.Equal(1, status);
            Assert.Equal(0, CAN.CanGetLastError());
        }

        [Fact]
        public void RegistersHoldWhatIsWrittenToThem()
        {
            int value = 0;
            Assert.True(CAN.CanWriteRegister(0x1f, 0x5a));
            Assert.True(CAN.CanReadRegister(0x1f, ref value));
            Assert.Equal(0x5a, value);
            Assert.False(CAN.CanWriteRegister(256, 1));
            Assert.Equal(4, CAN.CanGetLastError());
        }

        [Fact]
        public void TheRWEventSendsTheMessagePlaces()
        {
            Assert.False(CAN.CanTriggerRWEvent());
            var msg = Frame(0x10, 1);
            msg.place = 3;
            // Place 3 is set from the struct (ID 0x10) and another place by the flattened call (ID
            // 0x20); one trigger sends both, 0x20 first.
            Assert.True(CAN.CanInitMessagePlace(ref msg));
            int frametype = 0, id = 0x20, rtr = 0, length = 1, stamp = 0, error = 0;
            byte b1 = 2, b2 = 0, b3 = 0, b4 = 0, b5 = 0, b6 = 0, b7 = 0, b8 = 0;
            Assert.Equal(0, CAN.Evb2CanInitMessagePlaceEx(ref frametype, ref id, ref rtr, ref length, ref stamp, ref error, ref b1, ref b2, ref b3, ref b4, ref b5, ref b6, ref b7, ref b8));
            Assert.True(CAN.CanTriggerRWEvent());
            Assert.Equal(new[] { "125000 20 0 0 1 0 02 00 00 00 00 00 00 00", "125000 10 0 0 1 0 01 00 00 00 00 00 00 00" }, Bus.Wait(start, 2));
        }

        [Fact]
        public void TheFlattenedCallsSendAndRead()
        {
            int frametype = 1, id = 0x1abcd, rtr = 0, length = 2, stamp = 0, error = 0;
            byte b1 = 0xa1, b2 = 0xa2, b3 = 0, b4 = 0, b5 = 0, b6 = 0, b7 = 0, b8 = 0;
            Assert.Equal(0, CAN.Evb2CanTransmittMessageEx(ref frametype, ref id, ref rtr, ref length, ref stamp, ref error, ref b1, ref b2, ref b3, ref b4, ref b5, ref b6, ref b7, ref b8));
            Assert.Equal("125000 1abcd 1 0 2 0 a1 a2 00 00 00 00 00 00", Bus.Wait(start).Single());
            Bus.Put("125000 77 0 0 3 0 01 02 03 00 00 00 00 00");
            // The same ref variables receive the read frame; the call returns 0 on success, or 3
            // when nothing arrives with a zero timeout.
            Assert.Equal(0, CAN.Evb2CanReadMessageEx(ref frametype, ref id, ref rtr, ref length, ref stamp, ref error, ref b1, ref b2, ref b3, ref b4, ref b5, ref b6, ref b7, ref b8));
            Assert.Equal(new[] { 0, 0x77, 3 }, new[] { frametype, id, length });
            Assert.Equal(new byte[] { 1, 2, 3 }, new[] { b1, b2, b3 });
            CAN.CanSetRxTxTimeouts(0, 0);
            Assert.Equal(3, CAN.Evb2CanReadMessageEx(ref frametype, ref id, ref rtr, ref length, ref stamp, ref error, ref b1, ref b2, ref b3, ref b4, ref b5, ref b6, ref b7, ref b8));
        }

        [Fact]
        public void EmptyBuffersEmptiesTheChosenBufferAndThePriorityIsChecked()
        {
            int status = 0;
            Bus.Put("125000 1 0 0 0 0 00 00 00 00 00 00 00 00");
            Ui.Pump(() => CAN.CanGetStatus(ref status) && status == 2);
            // Emptying buffer 1 leaves status 2 and emptying buffer 0 gives 0, so the frame that
            // was put sat in buffer 0.
            Assert.True(CAN.CanEmptyBuffers(1, 0));
            CAN.CanGetStatus(ref status);
            Assert.Equal(2, status);
            Assert.True(CAN.CanEmptyBuffers(0, 0));
            CAN.CanGetStatus(ref status);
            Assert.Equal(0, status);
            Assert.True(CAN.CanSetCallbackPriority(255));
            Assert.False(CAN.CanSetCallbackPriority(256));
            Assert.Equal(5, CAN.CanGetLastError());
        }

        [Fact]
        public void CallbacksGetTheFramesWhileTheReceiveQueueRuns()
        {
            var got = new ManualResetEventSlim();
            var error = new ManualResetEventSlim();
            uint id = 0;
            // The callback gets a pointer to the frame, and the frame's 32-bit ID is at byte
            // offset 4.
            CAN.CallbackDelegate onFrame = msg => { id = (uint)System.Runtime.InteropServices.Marshal.ReadInt32(msg, 4); got.Set(); };
            CAN.CallbackDelegate onError = msg => error.Set();
            CAN.CanRegisterCallback(onFrame);
            CAN.CanRegisterErrorCallback(onError);
            CAN.CanStartReceiveQueue();
            Bus.Put("125000 5 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("125000 0 0 0 0 1 00 00 00 00 00 00 00 00");
            Assert.True(got.Wait(5000) && error.Wait(5000));
            CAN.CanStopReceiveQueue();
            Assert.Equal(5u, id);
            // Native code holds these delegates while the queue runs; keeping them alive to this
            // point stops the garbage collector from reclaiming them during the test.
            GC.KeepAlive(onFrame);
            GC.KeepAlive(onError);
        }

        /// <summary>Runs in an application domain of its own, where CAN selects its driver anew.</summary>
        public class Domain : MarshalByRefObject
        {
            public string Select()
            {
                // The first CAN call runs CAN's type initializer, which picks the driver. If that
                // fails, the exception's type name and the inner exception's type name are
                // returned instead of "selected".
                try { CAN.CanGetLastError(); return "selected"; }
                catch (Exception e) { return e.GetType().Name + " " + e.InnerException?.GetType().Name; }
            }

            public void Send(uint id)
            {
                var msg = Frame(id);
                CAN.CanTransmittMessage(ref msg);
            }

            /// <summary>Each pair of calls, with and without devno, set apart on channels 2 and 0.</summary>
            public string[] Channels()
            {
                // Channel 2 and the calls without devno get different values (250/500, register
                // 22/11, descriptor ID 0x7ff/0x10), so each result shows which channel a call
                // reached.
                int baud = 250, other = 500, reg = 0, descr = 0, status0 = 0, status2 = 0;
                CAN.CanReset(2, ref baud);
                CAN.CanReset(ref other);
                baud = 250;
                other = 500;
                CAN.CanSetBaudrate(2, ref baud);
                CAN.CanSetBaudrate(ref other);
                CAN.CanWriteDescriptor(2, 1, 0x7ff << 21, 0);
                CAN.CanWriteDescriptor(1, 0x10 << 21, 0);
                CAN.CanWriteRegister(2, 9, 22);
                CAN.CanWriteRegister(9, 11);
                CAN.CanStartReceiveQueue(2);
                CAN.CanGetBaudrate(2, ref baud);
                CAN.CanGetBaudrate(ref other);
                CAN.CanReadDescriptor(2, 1, ref descr);
                CAN.CanReadRegister(2, 9, ref reg);
                CAN.CanGetStatus(2, ref status2);
                CAN.CanGetStatus(ref status0);
                CAN.CanStopReceiveQueue(2);
                var msg = Frame(0x7ff);
                CAN.CanTransmittMessage(2, ref msg);
                msg = Frame(0x10);
                msg.place = 1;
                CAN.CanInitMessagePlace(2, ref msg);
                CAN.CanTriggerRWEvent(2);
                // Priority 300 fails on channel 2 and sets its last error to 5; priority 0
                // succeeds on channel 0, so the pair reads 5 0.
                CAN.CanSetCallbackPriority(2, 300);
                CAN.CanSetCallbackPriority(0);
                return new[] { baud + " " + other, ((uint)descr >> 21).ToString("x"), reg.ToString(), status2 + " " + status0,
                               CAN.CanGetLastError(2) + " " + CAN.CanGetLastError() };
            }

            public bool Monitor(int mode)
            {
                CAN.CanSetMonitorMode(3, mode);
                var msg = Frame(0x33);
                return CAN.CanTransmittMessage(3, ref msg);
            }
        }

        /// <summary>A new domain whose CAN selected its driver while the named drivers were away.</summary>
        internal static T Without<T>(params string[] drivers) where T : Domain
        {
            // Renames each named driver so it cannot load while the new domain picks one; finally
            // renames them back, even if creating the domain fails.
            foreach (var d in drivers) File.Move("/Windows/" + d, "/Windows/" + d + ".away");
            try
            {
                // The new domain reuses this domain's setup so it can find the test assembly;
                // because Domain is a MarshalByRefObject, calls on the proxy run in that domain.
                var domain = AppDomain.CreateDomain("driver", null, AppDomain.CurrentDomain.SetupInformation);
                var proxy = (T)domain.CreateInstanceAndUnwrap(typeof(T).Assembly.FullName, typeof(T).FullName);
                proxy.Select();
                return proxy;
            }
            finally
            {
                foreach (var d in drivers) File.Move("/Windows/" + d + ".away", "/Windows/" + d);
            }
        }

        static string SenderOf(long mark)
        {
            Bus.Wait(mark);
            // The first line after mark that does not start with "peer " names its writer in the
            // text before its first dot, such as SingleCan.
            return File.ReadAllText(Bus.FilePath).Substring((int)mark).Split('\n').First(l => !l.StartsWith("peer ")).Split('.')[0];
        }

        [Fact]
        public void SingleCanIsPreferredDualCanIsTheFallbackAndWithoutEitherCanFailsToLoad()
        {
            Without<Domain>().Send(1);
            Assert.Equal("SingleCan", SenderOf(start));
            long mark = Bus.Mark();
            Without<Domain>("SingleCan.dll").Send(2);
            Assert.Equal("DualCan", SenderOf(mark));
            Assert.Equal("TypeInitializationException DllNotFoundException", Without<Domain>("SingleCan.dll", "DualCan.dll").Select());
        }

        [Fact]
        public void OnTheDualDriverEachCallReachesItsChannel()
        {
            var result = Without<Domain>("SingleCan.dll").Channels();
            // Channel 2 shows rate 250, ID 7ff, register 22, status 1 and error 5; channel 0 shows
            // rate 500, status 0 and error 0. Both frames go out at 250000.
            Assert.Equal(new[] { "250 500", "7ff", "22", "1 0", "5 0" }, result);
            Assert.Equal(new[] { "250000 7ff 0 0 0 0 00 00 00 00 00 00 00 00", "250000 10 0 0 0 0 00 00 00 00 00 00 00 00" }, Bus.Wait(start, 2));
        }

        [Fact]
        public void MonitorModeOnTheDualDriverListensWithoutSending()
        {
            var dual = Without<Domain>("SingleCan.dll");
            Assert.False(dual.Monitor(1));
            Assert.True(dual.Monitor(0));
            Assert.Equal("125000 33 0 0 0 0 00 00 00 00 00 00 00 00", Bus.Wait(start).Single());
        }
    }
}
