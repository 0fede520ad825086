/*
 * Drives CanMonitor's Form1 the way a user would. Controls and private fields are reached by name
 * through Get, inputs are filled with Set and Check, buttons are clicked after their tab is
 * selected, and Pump waits until a condition holds. Each test gets a new form that is shown and
 * then closed and disposed afterward. Most tests call Connect first, because transmitting and the
 * receive thread need an open handle; frames cross the shared Bus, either put there by the test or
 * read back after start.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CANSDK_managed;
using Xunit;
using static CANToolset.Tests.Ui;

namespace CANToolset.Tests
{
    /// <summary>
    /// CanMonitor's jobs, through its Form1 as Program runs it, on the cansdk and coredll stand-ins.
    /// </summary>
    public class CanMonitorTests : IDisposable
    {
        readonly CanMonitor.Form1 form;
        /// <summary>
        /// Bus offset at this test's start, so Wait and Since see only this test's frames.
        /// </summary>
        readonly long start = Bus.Mark();

        public CanMonitorTests()
        {
            form = new CanMonitor.Form1();
            form.Show();
        }

        public void Dispose()
        {
            form.Close();
            form.Dispose();
        }

        /// <summary>Clicks a button on its tab, as a user must.</summary>
        void Press(string tab, string button)
        {
            Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, tab);
            Click(form, button);
        }

        /// <summary>
        /// Picks the device by its list index and the rate by its kbit/s text, then presses
        /// Connect; "250" opens the device at 250000, as the first test checks.
        /// </summary>
        void Connect(string kbits = "125", int device = 0)
        {
            Get<ComboBox>(form, "CAN_ID_Box").SelectedIndex = device;
            Get<ComboBox>(form, "baudrate_ComboBox").SelectedItem = kbits;
            Press("tabPage3", "CAN_Connect");
        }

        void Transmit() { Press("tabPage1", "tx_button_transmitt"); }

        string Text(string control) { return Get<Control>(form, control).Text; }

        /// <summary>
        /// One row for each received ID, read from the form's rx_list.
        /// </summary>
        BindingList<CANSDK.CAN_PACKET> Rows { get { return Get<BindingList<CANSDK.CAN_PACKET>>(form, "rx_list"); } }

        /// <summary>
        /// Null until Connect starts the thread, as the failed-connect test checks.
        /// </summary>
        Thread ReceiveThread { get { return Get<Thread>(form, "recThread"); } }

        [Fact]
        public void ConnectOpensTheDeviceAtTheBitRateAndStartsTheReceiveThread()
        {
            Connect("250", 1);
            uint rate = 0;
            Assert.True(CANSDK.CANGetClockRate(Get<IntPtr>(form, "hCan"), ref rate));
            Assert.Equal(250000u, rate);
            Assert.True(ReceiveThread.IsAlive);
            Bus.Put("250000 42 0 0 1 0 07 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Assert.True(Get<Button>(form, "tx_button_transmitt").Enabled && Get<Button>(form, "CAN_Disconnect").Enabled);
            // While connected, Connect and the device choice are disabled, and Transmit and
            // Disconnect are enabled.
            Assert.False(Get<Button>(form, "CAN_Connect").Enabled || Get<ComboBox>(form, "CAN_ID_Box").Enabled);
        }

        [Fact]
        public void ConnectSaysWhenTheDriverCannotBeOpened()
        {
            // Holding the CAN1_FID handle here stops the default device, index 0, from opening, so
            // Connect shows its message and no thread starts.
            IntPtr taken = CANSDK.CANOpenHandle(CANSDK.CAN1_FID);
            try
            {
                Assert.Equal("Can't open CAN Driver", Message(() => Connect()));
                Assert.Null(ReceiveThread);
            }
            finally
            {
                CANSDK.CANCloseHandle(taken);
            }
        }

        [Fact]
        public void TransmitPutsTheFrameOnTheBusAndShowsTheDriversResult()
        {
            Connect();
            Set(form, "tx_id", "1a5");
            Set(form, "tx_lenght", "3");
            Set(form, "tx_byte_0", "11");
            Set(form, "tx_byte_7", "ff");
            Transmit();
            Assert.Equal("Last operation successful", Text("last_transmitt_status_tx"));
            Check(form, "tx_extended", true);
            Check(form, "tx_rtr_checkbox", true);
            // Length 9 is refused with Invalid Buffer Size and nothing is sent, yet the counter
            // still counts it: three presses give 3 but only two bus lines.
            Set(form, "tx_lenght", "9");
            Transmit();
            Assert.Equal("Invalid Buffer Size", Text("last_transmitt_status_tx"));
            Set(form, "tx_lenght", "2");
            Transmit();
            // The second line has the extended and remote fields set to 1 and length 2, and still
            // carries the unchanged bytes 11 and ff.
            Assert.Equal(new[] { "125000 1a5 0 0 3 0 11 00 00 00 00 00 00 ff", "125000 1a5 1 1 2 0 11 00 00 00 00 00 00 ff" }, Bus.Wait(start, 2));
            Assert.Equal("3", Text("tx_msg_counter_value"));
        }

        [Fact]
        public void TransmitOfBadInputSaysWrongValuesAndSendsNothing()
        {
            Connect();
            Set(form, "tx_lenght", "2");
            Transmit();
            // The status text is cleared so that, if it stays empty, bad input never reached the
            // driver.
            Set(form, "last_transmitt_status_tx", "");
            Set(form, "tx_lenght", "");
            // An empty length, and then a non-hex byte, each give a message starting with Wrong
            // Values.
            Assert.StartsWith("Wrong Values", Message(Transmit));
            Set(form, "tx_lenght", "3");
            Set(form, "tx_byte_1", "zz");
            Assert.StartsWith("Wrong Values", Message(Transmit));
            // Settle lets any frame still in flight arrive, so Since shows that only the first
            // transmit was sent.
            Ui.Settle();
            Assert.Equal(new[] { "125000 1 0 0 2 0 00 00 00 00 00 00 00 00" }, Bus.Since(start));
            Assert.Equal(new[] { "", "1" }, new[] { "last_transmitt_status_tx", "tx_msg_counter_value" }.Select(Text));
        }

        [Fact]
        public void TheStatusTextNamesTheDriversResults()
        {
            Assert.Equal("Last operation successful", form.getStatus(CANSDK.CAN_NO_ERROR));
            Assert.Equal("CAN transmit timeout error", form.getStatus(CANSDK.CAN_ERR_TRANSFER_TIMEOUT));
            Assert.Equal("CAN goto an undefined error", form.getStatus(CANSDK.CAN_ERR_TRANSFER_ERR));
            Assert.Equal("Unknown Error", form.getStatus(-100));
        }

        [Fact]
        public void ReceivedFramesAreListedOncePerIdWithTheirCount()
        {
            Connect();
            Bus.Put("125000 321 0 0 8 0 01 02 03 04 05 06 07 08");
            Bus.Put("125000 7 0 0 2 0 aa bb 00 00 00 00 00 00");
            Bus.Put("125000 321 0 0 8 0 01 02 03 04 05 06 07 09");
            // The receive counter counts every frame, 3 here, not the rows.
            Pump(() => Text("rx_msg_counter_value") == "3");
            // Rows keep the order of first arrival, one per ID; 0x321 counts 2 and holds its
            // newest data, so byte 7 is 9 rather than 8.
            Assert.Equal(new uint[] { 0x321, 7 }, Rows.Select(r => r.ID));
            Assert.Equal(new[] { 2, 1 }, Rows.Select(r => r.count));
            Assert.Equal(9, Rows[0].data_7);
            Assert.Contains("Count: 2 ID: 0x321", Get<ListBox>(form, "listBox1").Items[0].ToString());
        }

        [Fact]
        public void EchoSendsTheFrameBackIncrementedWithCarryIfAsked()
        {
            Connect();
            Check(form, "rx_mirror", true);
            Bus.Put("125000 55 0 0 8 0 00 00 00 00 00 00 00 ff");
            // Waiting for the first echo here makes it go out before increment is checked, so it
            // is sent unchanged.
            Bus.Wait(start);
            Check(form, "content_increment", true);
            // With increment on, the eight bytes count up as one number with byte 7 lowest: 00 ...
            // 00 ff becomes 00 ... 01 00, as byte 7 wraps to 00 and carries into byte 6.
            Bus.Put("125000 55 0 0 8 0 00 00 00 00 00 00 00 ff");
            Assert.Equal(new[] { "125000 55 0 0 8 0 00 00 00 00 00 00 00 ff", "125000 55 0 0 8 0 00 00 00 00 00 00 01 00" }, Bus.Wait(start, 2));
            // Each echo counts as a transmit, and both received frames share one row.
            Pump(() => Text("tx_msg_counter_value") == "2" && Rows.Single().count == 2);
        }

        [Fact]
        public void SetAcceptanceChangesWhatTheReceiveBoxTakes()
        {
            Connect();
            // Code 123 with mask 7FF takes only ID 0x123; Settle after Pump gives the 0x321 frame
            // time to arrive, so its absence really shows it was filtered out.
            Set(form, "accept_code", "123");
            Set(form, "accept_mask", "7FF");
            Press("tabPage2", "set_descriptor");
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("125000 123 0 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Ui.Settle();
            Assert.Equal(0x123u, Rows.Single().ID);
        }

        [Fact]
        public void ExtendedSwitchesTheReceiveBoxToExtendedFrames()
        {
            Connect();
            // With extended set, standard frame 5 is not listed. The setting survives Disconnect
            // and Connect, and the rows stay, so the next extended frame becomes the second row.
            Check(form, "rx_extended", true);
            Bus.Put("125000 5 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("125000 12345 1 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Ui.Settle();
            Assert.Equal(CANSDK.CAN_FRAME_FORMAT.CAN_EXTENDED, Rows.Single().fromat);
            Assert.Equal(0x12345u, Rows.Single().ID);
            Press("tabPage3", "CAN_Disconnect");
            Connect();
            Bus.Put("125000 12346 1 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 2);
        }

        [Fact]
        public void SetBaudrateChangesWhichFramesAreHeard()
        {
            Connect();
            // The rate is changed while connected; afterward only the 500000 frame is heard, not
            // the 125000 one.
            Get<ComboBox>(form, "baudrate_ComboBox").SelectedItem = "500";
            Press("tabPage3", "set_baudrate");
            Bus.Put("125000 1 0 0 0 0 00 00 00 00 00 00 00 00");
            Bus.Put("500000 2 0 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Ui.Settle();
            Assert.Equal(2u, Rows.Single().ID);
        }

        [Fact]
        public void ResetCanResetsTheBoxesAndSendingGoesOn()
        {
            Connect();
            // After the reset, the 125000 frame put on the bus is not listed, yet transmitting
            // still succeeds.
            Press("tabPage3", "btn_reset");
            Bus.Put("125000 1 0 0 0 0 00 00 00 00 00 00 00 00");
            Transmit();
            Assert.Equal("Last operation successful", Text("last_transmitt_status_tx"));
            Bus.Wait(start);
            Ui.Settle();
            Assert.Empty(Rows);
        }

        [Fact]
        public void DisconnectClosesTheHandleAndEndsTheReceiveThread()
        {
            Connect();
            Press("tabPage3", "CAN_Disconnect");
            Assert.True(ReceiveThread.Join(5000));
            Assert.Equal(ThreadState.Stopped, ReceiveThread.ThreadState);   // ended, not aborted
            uint rate = 0;
            // The handle is closed, so reading its clock rate now fails.
            Assert.False(CANSDK.CANGetClockRate(Get<IntPtr>(form, "hCan"), ref rate));
            Assert.True(Get<Button>(form, "CAN_Connect").Enabled);
            Assert.False(Get<Button>(form, "tx_button_transmitt").Enabled);
        }

        [Fact]
        public void CloseEndsTheReceiveThreadWhileConnected()
        {
            Connect();
            var thread = ReceiveThread;
            // menuItem3 closes the form while it is still connected, and the receive thread must
            // still end by itself.
            Get<MenuItem>(form, "menuItem3").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.True(thread.Join(5000));
            Assert.Equal(ThreadState.Stopped, thread.ThreadState);
        }

        [Fact]
        public void ClearCountersClearViewAndRandomBytes()
        {
            Connect();
            Transmit();
            Bus.Put("125000 321 0 0 0 0 00 00 00 00 00 00 00 00");
            Pump(() => Rows.Count == 1);
            Press("tabPage3", "Clear_Counter");
            Press("tabPage2", "rx_txtbox_clear");
            Assert.Equal(new[] { "0", "0" }, new[] { Text("tx_msg_counter_value"), Text("rx_msg_counter_value") });
            Assert.Empty(Rows);
            Press("tabPage1", "tx_random");
            // Each random byte parses as hex in the range 0 to 0xfe.
            Assert.All(Enumerable.Range(0, 8), i => Assert.InRange(Convert.ToInt32(Text("tx_byte_" + i), 16), 0, 0xfe));
        }

        [Fact]
        public void AboutShowsTheProgramsAssemblyValues()
        {
            // Modal clicks About and reads the text of every control on the dialog it opens; the
            // values come from the program's assembly, with the prefixes Version and GUID.
            var shown = Modal(() => Get<MenuItem>(form, "menuItem4").PerformClick(),
                dialog => dialog.Controls.Cast<Control>().Select(c => c.Text).ToList());
            Assert.Contains("CanMonitor", shown);
            Assert.Contains("Version 1.0.0.0", shown);
            Assert.Contains("GUID 9b4e2d71-0c3a-4f85-b6d2-7e1a9c3f5d24", shown);
        }

        [Fact]
        public void DisplayKeyboardTogglesThePanelAndTheCheck()
        {
            var item = Get<MenuItem>(form, "menuItem6");
            var keyboard = Get<Microsoft.WindowsCE.Forms.InputPanel>(form, "inputPanel1");
            // Each click flips the menu check and the input panel together.
            item.PerformClick();
            Assert.True(item.Checked && keyboard.Enabled);
            item.PerformClick();
            Assert.False(item.Checked || keyboard.Enabled);
        }

        [Fact]
        public void SingleScanMonAndCanMonitorSeeEachOthersFrames()
        {
            // The other program lists _CAN_MESSAGE_EXT frames and this one lists CAN_PACKET rows;
            // each must show only the frame the other sent.
            using (var other = new SingleScanMon_managed.Form1())
            {
                other.Show();
                Click(other, "CAN_Connect");
                Connect();
                Set(form, "tx_id", "101");
                Transmit();
                Set(other, "tx_id", "202");
                Click(other, "tx_button");
                var theirs = Get<BindingList<CAN_Controller.CAN._CAN_MESSAGE_EXT>>(other, "rx_list");
                Pump(() => Rows.Count == 1 && theirs.Count == 1);
                Click(other, "CAN_Disconnect");
                Assert.Equal(0x202u, Rows.Single().ID);
                Assert.Equal(0x101u, theirs.Single().id);
            }
        }
    }
}
