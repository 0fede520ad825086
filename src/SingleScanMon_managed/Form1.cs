/*
 * Runs a monitor window for a CAN controller reached through CAN_Controller.CAN: Connect resets
 * the chosen device, sets its baud rate and acceptance filter, registers the two receive handlers
 * and starts the receive queue. Frames arrive on a driver thread, are moved to the UI thread, and
 * are kept in rx_list as one row per id with a running count. With Echo checked, each received
 * frame is sent back, optionally with its data increased by one. Transmit builds a frame from the
 * hex text boxes. Disconnect or closing stops the queue and empties the buffers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using System.Runtime.InteropServices;

using Microsoft.WindowsCE.Forms;

namespace SingleScanMon_managed
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Totals of sent and received frames since the last Clear; every send and receive path
        /// updates its label from these.
        /// </summary>
        int tx_count = 0;
        int rx_count = 0;

        /// <summary>
        /// Reused by each Transmit; its fields are reset or set again on every click.
        /// </summary>
        CAN_Controller.CAN._CAN_MESSAGE_EXT can_mesg_tx = new CAN_Controller.CAN._CAN_MESSAGE_EXT();
        CAN_Controller.CAN._CAN_MESSAGE_EXT can_mesg_rx = new CAN_Controller.CAN._CAN_MESSAGE_EXT();

        /// <summary>
        /// Bound to listBox1, so adding, replacing or clearing entries changes the view; it holds
        /// at most one entry per id.
        /// </summary>
        BindingList<CAN_Controller.CAN._CAN_MESSAGE_EXT> rx_list = new BindingList<CAN_Controller.CAN._CAN_MESSAGE_EXT>();

        /// <summary>
        /// The default of 125 matches item 4 of baudrate_ComboBox, which the constructor selects.
        /// </summary>
        int UseBaudRate = 125;
        int UseDevno = 0;

        /// <summary>
        /// Only element 0 of Baudrate and elements 0 and 1 of Descriptor are used; they are passed
        /// to the driver by ref or by value.
        /// </summary>
        int[] Baudrate = new int[4];
        int[] Descriptor = new int[4];

        // The driver calls these after Connect returns, so they are kept here: a collected
        // delegate would reach the handlers without their form.
        CAN_Controller.CAN.CallbackDelegate d1, d2;
        

        public Form1()
        {
            InitializeComponent();

            // InitializeComponent must run first, because ReadRegistry writes to the labels it
            // creates.
            ReadRegistry();

            listBox1.DataSource = rx_list;
            CAN_ID_Box.SelectedIndex = 0;
            baudrate_ComboBox.SelectedIndex = 4;

        }

        /// <summary>
        /// The registry values are only shown in the Registry panel; Connect takes its rate and
        /// device from the combo boxes. The local Baudrate hides the field of the same name.
        /// </summary>
        void ReadRegistry()
        {
            Microsoft.Win32.RegistryKey ConfigReg = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("canmon");
            // Each value defaults to 0 when absent, as all do when the key is; the cast requires
            // the stored value to be an integer.
            int Baudrate = (int)(ConfigReg?.GetValue("Baudrate", 0) ?? 0);
            int TxID = (int)(ConfigReg?.GetValue("TxID", 0) ?? 0);
            int TxPause = (int)(ConfigReg?.GetValue("TxPause", 0) ?? 0);
            int RxVerbose = (int)(ConfigReg?.GetValue("RxVerbose", 0) ?? 0);
            int EchoRx = (int)(ConfigReg?.GetValue("EchoRx", 0) ?? 0);
            ConfigReg?.Close();

            baudrate_value.Text = Baudrate.ToString("");
            // Shown in hex, e.g. a stored 291 appears as 0x123.
            TxID_value.Text = "0x" + TxID.ToString("x");
            txpause_value.Text = TxPause.ToString("");
            rxverbose_value.Text = RxVerbose.ToString("");
            echorx_value.Text = EchoRx.ToString("");
        }

        /// <summary>
        /// Lets both receive handlers call themselves again on the UI thread through Invoke.
        /// </summary>
        public delegate void InvokeDelegateReceiveMessage(System.IntPtr msg);
        

        


        /// <summary>
        /// Called by the driver on its own thread with a pointer to a frame; the work is done only
        /// on the UI thread.
        /// </summary>
        public void ReceiveMessage(System.IntPtr msg)
        {

            if (this.InvokeRequired)
            {
                InvokeDelegateReceiveMessage myDelegate = new InvokeDelegateReceiveMessage(ReceiveMessage);
                // A frame handed on just before Form1_Closing stopped the queue may find the
                // window gone; it is dropped.
                try { this.Invoke(myDelegate, new object[] { msg }); }
                catch (InvalidOperationException) when (!this.IsHandleCreated) { }
        }
            else
            {
                int i;

                // The frame is copied out of driver memory into a managed message.
                can_mesg_rx = (CAN_Controller.CAN._CAN_MESSAGE_EXT)Marshal.PtrToStructure(msg, typeof(CAN_Controller.CAN._CAN_MESSAGE_EXT));

                can_mesg_rx.count = 1;

                // A linear search by id: a match replaces that row with the count raised by one,
                // and reaching the end appends a new row with count 1. The loop runs once even
                // when the list is empty, which the first branch handles.
                for (i = 0; i <= rx_list.Count; i++)
                {
                    if (rx_list.Count == 0)
                    {
                        rx_list.Add(can_mesg_rx);
                        listBox1.SelectedIndex = i;
                        break;
                    }
                    else if (i == rx_list.Count)
                    {
                        rx_list.Add(can_mesg_rx);
                        listBox1.SelectedIndex = i;
                        break;
                    }
                    else if (rx_list[i].id == can_mesg_rx.id)
                    {
                        can_mesg_rx.count = rx_list[i].count +1 ;
                        rx_list[i] = can_mesg_rx;
                        // Mono's ListBox keeps showing a replaced item; a reset shows the new one.
                        rx_list.ResetBindings();
                        listBox1.SelectedIndex = i;
                        break;
                    }

                }


                rx_count++;

                // The bytes are increased in a cloned array, so the array read from the driver is
                // left as it was.
                if (content_increment.Checked)
                {
                    can_mesg_rx.data = (byte[])can_mesg_rx.data.Clone();
                    incrementAtIndex(ref can_mesg_rx.data, 7);
                }

                if (rx_mirror.Checked)
                {
                    // The echo is sent on the same device that received the frame and is counted
                    // as a transmission.
                    CAN_Controller.CAN.CanTransmittMessage(UseDevno, ref can_mesg_rx);
                    tx_count++;
                }

                rx_msg_counter_value.Text = rx_count.ToString();
                tx_msg_counter_value.Text = tx_count.ToString();

            }
        }

        /// <summary>
        /// Adds one to the array as a big-endian number ending at index, carrying leftwards: [0x01,
        /// 0xFF] with index 1 becomes [0x02, 0x00]. If every byte is 0xFF, all become 0x00, and the
        /// recursion stops at index 0.
        /// </summary>
        void incrementAtIndex(ref byte[] array, int index)
        {
            if (array[index] == 0xff)
            {
                array[index] = 0x00;
                if(index > 0)
                    incrementAtIndex(ref array, index - 1);
            }
            else
            {
                array[index]++;
            }
        }

        /// <summary>
        /// Error frames are read but not listed or counted; each one opens a message box on the UI
        /// thread.
        /// </summary>
        public void ReceiveErrorMessage(System.IntPtr msg)
        {

            if (this.InvokeRequired)
            {
                InvokeDelegateReceiveMessage myDelegate = new InvokeDelegateReceiveMessage(ReceiveErrorMessage);
                // A frame handed on just before Form1_Closing stopped the queue may find the
                // window gone; it is dropped.
                try { this.Invoke(myDelegate, new object[] { msg }); }
                catch (InvalidOperationException) when (!this.IsHandleCreated) { }
            }
            else
            {
                can_mesg_rx = (CAN_Controller.CAN._CAN_MESSAGE_EXT)Marshal.PtrToStructure(msg, typeof(CAN_Controller.CAN._CAN_MESSAGE_EXT));
                MessageBox.Show("Received Error Frame!");
            }
        }

        private void menuItem5_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tx_button_Click(object sender, EventArgs e)
        {
            // Frame type, place and error status are cleared so that values from an earlier send
            // are not carried over.
            can_mesg_tx.frametype = 0;
            can_mesg_tx.place = 0;        
            can_mesg_tx.ErrorStatus = 0;  
            can_mesg_tx.rtr = 0;

            if (rtr_checkbox.Checked)
            {
                can_mesg_tx.rtr = 1;    
            }

            // A fresh array is made for every send, so the data array of an earlier frame is not
            // reused; if any field fails to parse, the message box is shown and nothing is sent.
            can_mesg_tx.data = new byte[8];
            try
            {
                can_mesg_tx.id = uint.Parse(tx_id.Text, System.Globalization.NumberStyles.HexNumber);
                // The length is read as hex, which gives the same value as decimal for 0 to 8; the
                // time stamp below is read with NumberStyles.Any, that is as decimal.
                can_mesg_tx.length = ushort.Parse(tx_lenght.Text, System.Globalization.NumberStyles.HexNumber);
                
                can_mesg_tx.time_stamp = uint.Parse(tx_time_stamp.Text, System.Globalization.NumberStyles.Any);
                can_mesg_tx.data[0] = byte.Parse(tx_byte_0.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[1] = byte.Parse(tx_byte_1.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[2] = byte.Parse(tx_byte_2.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[3] = byte.Parse(tx_byte_3.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[4] = byte.Parse(tx_byte_4.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[5] = byte.Parse(tx_byte_5.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[6] = byte.Parse(tx_byte_6.Text, System.Globalization.NumberStyles.HexNumber);
                can_mesg_tx.data[7] = byte.Parse(tx_byte_7.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MessageBox.Show("Wrong Values");
                return;
            }
            
            

            // With Error checked the frame is sent with ErrorStatus 0xffff instead of 0.
            if (tx_error.Checked) can_mesg_tx.ErrorStatus = 0xffff;

            CAN_Controller.CAN.CanTransmittMessage(UseDevno, ref can_mesg_tx);
            tx_count++;

            tx_msg_counter_value.Text = tx_count.ToString();
        }

        /// <summary>
        /// Shared by all editable text boxes: the soft input panel is shown while one of them has
        /// focus and hidden when it loses focus.
        /// </summary>
        private void tx_byte_GotFocus(object sender, EventArgs e)
        {
 
            inputPanel1.Enabled = true;
        }

        private void tx_byte_LostFocus(object sender, EventArgs e)
        {

            inputPanel1.Enabled = false;
        }

        private void rx_mirror_CheckStateChanged(object sender, EventArgs e)
        {
            // The increment option is shown only while Echo is checked.
            if (rx_mirror.Checked) content_increment.Visible = true;
            else content_increment.Visible = false;
        }

        private void rx_txtbox_clear_Click(object sender, EventArgs e)
        {
            // Clears the rows and their per-id counts; the totals stay until Clear is pressed.
            rx_list.Clear();
        }

        private void refresh_registry_Click(object sender, EventArgs e)
        {
            ReadRegistry();
        }

        private void Clear_Counter_Click(object sender, EventArgs e)
        {
            tx_count = 0;
            tx_msg_counter_value.Text = tx_count.ToString();

            rx_count = 0;
            rx_msg_counter_value.Text = rx_count.ToString();
        }


        private void tx_random_Click(object sender, EventArgs e)
        {
            Random rnd = new Random();
            // Next(0, 0xff) yields 0 to 254; "x" gives one digit below 16, which the hex parse in
            // Transmit still accepts.
            tx_byte_0.Text = rnd.Next(0,0xff).ToString("x");
            tx_byte_1.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_2.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_3.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_4.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_5.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_6.Text = rnd.Next(0, 0xff).ToString("x");
            tx_byte_7.Text = rnd.Next(0, 0xff).ToString("x");

        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            InfoDlg dlg = new InfoDlg();

            dlg.ShowDialog();
            
        }

        private void CAN_Connect_Click(object sender, EventArgs e)
        {
        

            UseBaudRate = int.Parse(baudrate_ComboBox.Text);
            UseDevno = int.Parse(CAN_ID_Box.Text);

            // CanReset takes the rate by ref and may change it, so the chosen rate is written
            // again before CanSetBaudrate.
            Baudrate[0] = UseBaudRate;

            CAN_Controller.CAN.CanReset(UseDevno, ref Baudrate[0]);
            Baudrate[0] = UseBaudRate;
            
            CAN_Controller.CAN.CanSetBaudrate(UseDevno, ref Baudrate[0]);
            // Reads back the rate the device actually uses; a mismatch is reported but Connect
            // goes on.
            CAN_Controller.CAN.CanGetBaudrate(UseDevno, ref Baudrate[0]);
            if (Baudrate[0] != UseBaudRate) 
            { 
                MessageBox.Show("Error - Wrong Baudrate!"); 
            }

            // The code is shifted left by 21 bits before writing, e.g. code 0x123 becomes
            // 0x24600000; the mask is written unshifted. If either fails to parse, Connect stops
            // there.
            try
            {
                Descriptor[0]= int.Parse(accept_code.Text, System.Globalization.NumberStyles.HexNumber)*0x200000;
                Descriptor[1]= int.Parse(accept_mask.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MessageBox.Show("Wrong Values");
                return;
            }

            CAN_Controller.CAN.CanWriteDescriptor(UseDevno, 0, Descriptor[0], Descriptor[1]);

            // Both timeouts are set to 10000.
            CAN_Controller.CAN.CanSetRxTxTimeouts(UseDevno, 10000, 10000);   

            // Each delegate is stored in a field before it is registered.
            d1 = new CAN_Controller.CAN.CallbackDelegate(ReceiveMessage);
            CAN_Controller.CAN.CanRegisterCallback(UseDevno, d1);

            d2 = new CAN_Controller.CAN.CallbackDelegate(ReceiveErrorMessage);
            CAN_Controller.CAN.CanRegisterErrorCallback(UseDevno, d2);

            CAN_Controller.CAN.CanStartReceiveQueue(UseDevno);

            // Transmit and Disconnect are enabled only while connected, and Connect only while
            // not.
            tx_button.Enabled       = true;
            CAN_Connect.Enabled     = false;
            CAN_Disconnect.Enabled  = true;
        }

        private void CAN_Disconnect_Click(object sender, EventArgs e)
        {
            // The queue is stopped before the buffers are emptied; UseDevno keeps the device last
            // connected.
            CAN_Controller.CAN.CanStopReceiveQueue(UseDevno);
            CAN_Controller.CAN.CanEmptyBuffers(UseDevno, 0, 0);

            tx_button.Enabled       = false;
            CAN_Connect.Enabled     = true;
            CAN_Disconnect.Enabled  = false;
        }

        /// <summary>
        /// Closing releases the driver as Disconnect does, so no frame reaches the closed window.
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            CAN_Controller.CAN.CanStopReceiveQueue(UseDevno);
            CAN_Controller.CAN.CanEmptyBuffers(UseDevno, 0, 0);
        }

        /// <summary>
        /// Writes the filter again without reconnecting, using the same shift as Connect; before
        /// any Connect the device is still 0.
        /// </summary>
        private void set_descriptor_Click(object sender, EventArgs e)
        {
            try
            {
                Descriptor[0] = int.Parse(accept_code.Text, System.Globalization.NumberStyles.HexNumber) * 0x200000;
                Descriptor[1] = int.Parse(accept_mask.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception)
            {
                MessageBox.Show("Wrong Values");
                return;
            }

            CAN_Controller.CAN.CanWriteDescriptor(UseDevno, 0, Descriptor[0], Descriptor[1]);
        }
    }
}
