/*
 * Drives the SingleScanMon window through its named controls with the Ui helpers, and checks the
 * results through CAN driver calls and the bus log that Bus reads and writes. Each test gets a
 * fresh, shown Form1 and a bus mark, so Bus.Since and Bus.Wait see only lines written during that
 * test. Most tests call Connect first, because tx_button and CAN_Disconnect are enabled only after
 * it. The registry test edits the canmon key under LocalMachine and rewrites its values in a
 * finally block. The nested OnDualCan class runs the same program in another domain where
 * SingleCan.dll is absent.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CAN_Controller;
using Microsoft.Win32;
using Xunit;
using static CANToolset.Tests.Ui;

namespace CANToolset.Tests
{
    /// <summary>
    /// SingleScanMon's jobs, through its Form1 as Program runs it, on the SingleCan stand-in.
    /// </summary>
    public class SingleScanMonTests : IDisposable
    {
        readonly SingleScanMon_managed.Form1 form;
        /// <summary>
        /// Field initializers run before the constructor body, so the mark is taken before the form
        /// exists and any bus line the form writes at start is counted too.
        /// </summary>
        readonly long start = Bus.Mark();

        public SingleScanMonTests()
        {
            form = new SingleScanMon_managed.Form1();
            form.Show();
        }

        public void Dispose()
        {
            // Disconnects only if the test left the form connected, and skips that step when the
            // form is already gone, as after the close test.
            if (!form.IsDisposed && Get<Button>(form, "CAN_Disconnect").Enabled)
                Click(form, "CAN_Disconnect");
            form.Dispose();
        }

        /// <summary>
        /// The default code and mask let every ID through, as the receive test shows with IDs 0x321
        /// and 7.
        /// </summary>
        void Connect(string code = "0", string mask = "FFFFFFFF")
        {
            Set(form, "accept_code", code);
            Set(form, "accept_mask", mask);
            Click(form, "CAN_Connect");
        }

        string Text(string control) { return Get<Control>(form, control).Text; }

        BindingList<CAN._CAN_MESSAGE_EXT> Rows { get { return Get<BindingList<CAN._CAN_MESSAGE_EXT>>(form, "rx_list"); } }

        /// <summary>
        /// Reads channel 0: bit 0 is set while connected, and bits 0 and 1 are both clear after a
        /// disconnect.
        /// </summary>
        static int Status() { int status = 0; CAN.CanGetStatus(0, ref status); return status; }

        [Fact]
        public void StartShowsTheRegistryValuesAndRefreshRereadsThem()
        {
            // The expected texts match what the finally block below writes back, with TxID 0x123
            // shown in hex.
            Assert.Equal(new[] { "0x123", "0", "0", "0", "125" },
                new[] { "TxID_value", "txpause_value", "rxverbose_value", "echorx_value", "baudrate_value" }.Select(Text));
            using (var key = Registry.LocalMachine.CreateSubKey("canmon"))
            {
                key.SetValue("TxPause", 20);
                Click(form, "refresh_registry");
                // TxPause goes back to 0 before the assertion, so the box passes only if it kept
                // the value read when refresh was clicked.
                key.SetValue("TxPause", 0);
            }
            Assert.Equal("20", Text("txpause_value"));
            // With the key deleted, a new form shows TxID 0x0; the finally block rebuilds the key
            // for later tests.
            Registry.LocalMachine.DeleteSubKeyTree("canmon");
            try
            {
                using (var started = new SingleScanMon_managed.Form1())
                    Assert.Equal("0x0", Get<Control>(started, "TxID_value").Text);
            }
            finally
            {
                using (var key = Registry.LocalMachine.CreateSubKey("canmon"))
                    foreach (var value in new[] { Tuple.Create("Baudrate", 125), Tuple.Create("TxID", 0x123), Tuple.Create("TxPause", 0), Tuple.Create("RxVerbose", 0), Tuple.Create("EchoRx", 0) })
                        key.SetValue(value.Item1, value.Item2);
            }
        }

        [Fact]
        public void ConnectSetsUpTheDriver()
        {
            // Index 5 must give the 250 that the driver reports below.
            Get<ComboBox>(form, "baudrate_ComboBox").SelectedIndex = 5;
            Assert.Equal("Wrong Values", Message(() => Connect("", "0")));
            // An empty code is rejected and Connect stays enabled, so no connection was made.
            Assert.True(Get<Button>(form, "CAN_Connect").Enabled);
            Connect("123", "0");
            int baud = 0, descr = 0;
            CAN.CanGetBaudrate(0, ref baud);
            CAN.CanReadDescriptor(0, 0, ref descr);
            Assert.Equal(250, baud);
            // The code goes to the driver shifted left by 21 bits: 0x123 << 21 = 0x24600000.
            Assert.Equal(0x123 << 21, descr);
            Assert.Equal(1, Status() & 1);
            Assert.True(Get<Button>(form, "tx_button").Enabled && Get<Button>(form, "CAN_Disconnect").Enabled);
            Assert.False(Get<Button>(form, "CAN_Connect").Enabled);
        }

        [Fact]
        public void ConnectReportsABaudrateTheDriverDidNotTake()
        {
            // The text is accepted by the box, but the driver does not take 300, so the error
            // comes from the connect step.
            Set(form, "baudrate_ComboBox", "300");
            Assert.Equal("Error - Wrong Baudrate!", Message(() => Connect()));
        }

        [Fact]
        public void TransmitPutsTheFrameOnTheBus()
        {
            Connect();
            Set(form, "tx_id", "1a5");
            Set(form, "tx_lenght", "3");
            Set(form, "tx_byte_0", "11");
            Set(form, "tx_byte_7", "ff");
            Click(form, "tx_button");
            Check(form, "rtr_checkbox", true);
            Check(form, "tx_error", true);
            Click(form, "tx_button");
            // The length is 3, but all eight byte boxes go on the bus, so tx_byte_7's ff appears.
            // The second frame differs only in the 1 from the RTR box and the ffff from the error
            // box.
            Assert.Equal(new[] { "125000 1a5 0 0 3 0 11 00 00 00 00 00 00 ff", "125000 1a5 0 1 3 ffff 11 00 00 00 00 00 00 ff" }, Bus.Wait(start, 2));
            Assert.Equal("2", Text("tx_msg_counter_value"));
        }

        [Fact]
        public void TransmitOfBadInputSaysWrongValuesAndSendsNothing()
        {
            Connect();
            Set(form, "tx_byte_0", "7");
            Set(form, "tx_byte_1", "zz");
            Assert.Equal("Wrong Values", Message(() => Click(form, "tx_button")));
            // Settle lets any queued send finish, so an empty bus proves nothing was sent.
            Ui.Settle();
            Assert.Empty(Bus.Since(start));
            Assert.Equal("0", Text("tx_msg_counter_value"));
        }

        [Fact]
        public void ReceivedFramesAreListedOncePerIdWithTheirCount()
        {
            Connect();
            Bus.Put("125000 321 0 0 8 0 01 02 03 04 05 06 07 08");
            Bus.Put("125000 7 0 0 2 0 aa bb 00 00 00 00 00 00");
            Bus.Put("125000 321 0 0 8 0 01 02 03 04 05 06 07 09");
            // The counter counts frames, so it reaches 3 while the list holds only two rows.
            Pump(() => Text("rx_msg_counter_value") == "3");
            Assert.Equal(new uint[] { 0x321, 7 }, Rows.Select(r => r.id));
            Assert.Equal(new[] { 2, 1 }, Rows.Select(r => r.count));
            // A row keeps the data of the latest frame for its ID, here the second 0x321 frame
            // ending in 09.
            Assert.Equal(9, Rows[0].data[7]);
            Assert.Contains("Count: 2 ID: 0x321", Get<ListBox>(form, "listBox1").Items[0].ToString());
        }

        [Fact]
        public void EchoSendsTheFrameBackIncrementedIfAskedAndListsItAsReceived()
        {
            Connect();
            Check(form, "rx_mirror", true);
            Bus.Put("125000 55 0 0 8 0 01 02 03 04 05 06 07 ff");
            // Waiting for the plain echo before ticking increment keeps the first echo unchanged.
            Bus.Wait(start);
            Check(form, "content_increment", true);
            Bus.Put("125000 55 0 0 8 0 01 02 03 04 05 06 07 ff");
            // The data count as one number with carry: byte 7 ff wraps to 00 and byte 6 goes from
            // 07 to 08.
            Assert.Equal(new[] { "125000 55 0 0 8 0 01 02 03 04 05 06 07 ff", "125000 55 0 0 8 0 01 02 03 04 05 06 08 00" }, Bus.Wait(start, 2));
            Pump(() => Rows.Count == 1 && Rows[0].count == 2);
            // The row holds the received data, not the incremented echo, while both echoes count
            // as transmitted.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 0xff }, Rows[0].data);
            Assert.Equal("2", Text("tx_msg_counter_value"));
        }

        [Fact]
        public void AnErrorFrameIsReported()
        {
            Connect();
            // The ffff in the error field makes the form report the frame instead of listing it.
            Assert.Equal("Received Error Frame!", Message(() => Bus.Put("125000 0 0 0 0 ffff 00 00 00 00 00 00 00 00")));
            Assert.Empty(Rows);
        }

        [Fact]
        public void SetAcceptanceFiltersWhileConnected()
        {
            Connect();
            Set(form, "accept_code", "123");
            Set(form, "accept_mask", "0");
            // Mask 0 with code 0x123 lets only ID 0x123 through; the later bad mask is rejected
            // and leaves this filter in place.
            Click(form, "set_descriptor");
            Set(form, "accept_mask", "zz");
            Assert.Equal("Wrong Values", Message(() => Click(form, "set_descriptor")));
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("125000 123 0 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            // Settling after the first row gives a late 0x321 time to appear before Single checks
            // there is only one.
            Ui.Settle();
            Assert.Equal(0x123u, Rows.Single().id);
        }

        [Fact]
        public void DisconnectStopsTheReceiveQueueAndEmptiesTheBuffer()
        {
            Connect();
            Click(form, "CAN_Disconnect");
            Assert.Equal(0, Status() & 3);
            // A frame put after disconnect must never reach the list.
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Ui.Settle();
            Assert.Empty(Rows);
            Assert.True(Get<Button>(form, "CAN_Connect").Enabled);
            Assert.False(Get<Button>(form, "tx_button").Enabled || Get<Button>(form, "CAN_Disconnect").Enabled);
        }

        [Fact]
        public void ClearCountersClearViewAndRandomBytes()
        {
            Connect();
            Click(form, "tx_button");
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Click(form, "Clear_Counter");
            Click(form, "rx_txtbox_clear");
            Assert.Equal(new[] { "0", "0" }, new[] { Text("tx_msg_counter_value"), Text("rx_msg_counter_value") });
            Assert.Empty(Rows);
            Click(form, "tx_random");
            // Each random byte lies in 0 to 0xfe, so ff never appears.
            Assert.All(Enumerable.Range(0, 8), i => Assert.InRange(Convert.ToInt32(Text("tx_byte_" + i), 16), 0, 0xfe));
        }

        [Fact]
        public void InfoShowsTheProgramsAssemblyValues()
        {
            // Modal clicks the Info item and reads the texts of the dialog's controls while it is
            // open.
            var shown = Modal(() => Get<MenuItem>(form, "menuItem4").PerformClick(),
                dialog => dialog.Controls.Cast<Control>().Select(c => c.Text).ToList());
            Assert.Contains("SingleScanMon", shown);
            Assert.Contains("CAN monitor on the SingleCan / DualCan driver", shown);
            Assert.Contains("Version 1.0.0.0", shown);
            Assert.Contains("GUID 3f0c7a52-8d2e-4b61-9a7e-1c5d2b8e4f10", shown);
        }

        [Fact]
        public void CloseEndsTheProgramWhileConnected()
        {
            Connect();
            // The close item ends the program even while connected, and the driver must report the
            // channel off afterwards.
            Get<MenuItem>(form, "menuItem5").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(0, Status() & 1);   // no frame reaches the closed window's handlers
        }

        /// <summary>SingleScanMon in an application domain where CAN runs on the dual driver.</summary>
        public class OnDualCan : CanControllerTests.Domain
        {
            /// <summary>
            /// Runs inside the other domain: chooses channel 2, transmits, and feeds a peer frame
            /// with ID 2 at 250000 straight into the file named by CANBUS. It returns that row's ID
            /// and channel 2's status after disconnect.
            /// </summary>
            public string[] ConnectToChannelTwoAndTransmit()
            {
                using (var form = new SingleScanMon_managed.Form1())
                {
                    form.Show();
                    Get<ComboBox>(form, "CAN_ID_Box").SelectedIndex = 2;
                    Get<ComboBox>(form, "baudrate_ComboBox").SelectedIndex = 5;
                    Click(form, "CAN_Connect");
                    Click(form, "tx_button");
                    var rows = Get<BindingList<CAN._CAN_MESSAGE_EXT>>(form, "rx_list");
                    System.IO.File.AppendAllText(Environment.GetEnvironmentVariable("CANBUS"), "peer 250000 2 0 0 0 0 00 00 00 00 00 00 00 00\n");
                    Pump(() => rows.Count == 1);
                    Click(form, "CAN_Disconnect");
                    int status = 0;
                    CAN.CanGetStatus(2, ref status);
                    return new[] { rows[0].id.ToString(), status.ToString() };
                }
            }
        }

        [Fact]
        public void OnTheDualDriverTheProgramUsesTheChosenChannel()
        {
            Assert.Equal(new[] { "2", "0" }, CanControllerTests.Without<OnDualCan>("SingleCan.dll").ConnectToChannelTwoAndTransmit());
            // Searches the bus log from the mark for the transmitted 0x123 frame at 250000 and
            // checks that the dual driver wrote it.
            Assert.StartsWith("DualCan.", System.IO.File.ReadAllText(Bus.FilePath).Substring((int)start).Split('\n').First(l => l.Contains(" 250000 123 ")));
        }

        [Fact]
        public void TheKeyboardIsOnWhileAnEntryHasTheFocus()
        {
            var keyboard = Get<Microsoft.WindowsCE.Forms.InputPanel>(form, "inputPanel1");
            // Activating the form lets the Focus calls below take effect.
            form.Activate();
            Get<TextBox>(form, "tx_byte_0").Focus();
            Pump(() => keyboard.Enabled);
            Get<Button>(form, "tx_random").Focus();
            Pump(() => !keyboard.Enabled);
        }
    }
}
