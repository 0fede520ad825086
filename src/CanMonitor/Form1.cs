/*
 * A Windows CE form that drives one of two CAN controllers through CANSDK: it sends single frames
 * built from the Send tab's text boxes and lists received frames, one row per CAN ID, on the
 * Receive tab. CAN_Connect_Click opens the handle, sets the bit rate, prepares the receive mailbox
 * and starts ReceiveThread. That thread waits on the driver's named event and calls rec_func once
 * per signal; rec_func reads one packet into ctbReceive, may echo it back, then uses Invoke to run
 * UpdateTextBox on the UI thread. The receive filter (accept_code_value, accept_mask_value,
 * format), the echo flags and the counters are fields shared by UI handlers and the receive
 * thread.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using CANSDK_managed;
using SingleScanMon_managed;
using Microsoft.WindowsCE.Forms;

namespace CanMonitor
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 access rights: 0x000F0000 | 0x00100000 | 0x3 gives 0x001F0003, the full-access
        /// mask passed to OpenEvent in ReceiveThread.
        /// </summary>
        const uint STANDARD_RIGHTS_REQUIRED = 0x000F0000;
        const uint SYNCHRONIZE = 0x00100000;
        const uint EVENT_ALL_ACCESS = (STANDARD_RIGHTS_REQUIRED | SYNCHRONIZE | 0x3);
        //your can_handle
        IntPtr hCan = IntPtr.Zero;
        /// <summary>
        /// The failure value CAN_Connect_Click compares CANOpenHandle's result against; any other
        /// value counts as an open handle.
        /// </summary>
        IntPtr InvalidHandleValue = new IntPtr(-1);

        /// <summary>
        /// ctbSend is filled and used only by the UI thread in tx_button_transmitt_Click.
        /// ctbReceive is filled by rec_func on the receive thread and read by UpdateTextBox through
        /// Invoke.
        /// </summary>
        CANSDK.CAN_TRANSFER_BLOCK ctbSend = new CANSDK.CAN_TRANSFER_BLOCK();
        CANSDK.CAN_TRANSFER_BLOCK ctbReceive = new CANSDK.CAN_TRANSFER_BLOCK();

        /// <summary>
        /// tx_mesg_counter is raised from both threads (transmit click and echo), hence
        /// Interlocked. rx_mesg_counter is changed only on the UI thread.
        /// </summary>
        int tx_mesg_counter = 0;
        int rx_mesg_counter = 0;

        /// <summary>
        /// Receive filter values. CAN_Connect_Click and rx_extended_CheckStateChanged pass them to
        /// CANPrepareMB, rec_func copies them into each read request, and set_descriptor_Click
        /// parses them from the text boxes.
        /// </summary>
        uint accept_mask_value = 0;
        uint accept_code_value = 0;
        /// <summary>
        /// Starts as the enum's default value and changes only when rx_extended is toggled; used
        /// for the receive mailbox, never for sending.
        /// </summary>
        CANSDK.CAN_FRAME_FORMAT format = new CANSDK.CAN_FRAME_FORMAT();

        /// <summary>
        /// Written by the checkbox handlers on the UI thread and read by rec_func on the receive
        /// thread for each packet.
        /// </summary>
        bool echo = false;
        bool echo_incr = false;

        BindingList<CANSDK.CAN_PACKET> rx_list = new BindingList<CANSDK.CAN_PACKET>();

        /// <summary>
        /// Chooses which driver event ReceiveThread opens; 1 for CAN 1, 2 for CAN 2.
        /// CAN_Connect_Click sets it before starting the thread.
        /// </summary>
        int index = 1;

        /// <summary>
        /// A new thread is created on each successful connect; nothing joins it, and it ends when
        /// its wait fails.
        /// </summary>
        Thread recThread;
        public Form1()
        {
            InitializeComponent();   
            // Binding makes every Add, replace and Clear on rx_list show in listBox1 without
            // filling the list box by hand.
            listBox1.DataSource = rx_list;     
            CAN_ID_Box.SelectedIndex = 0;
            // Index 5 is the "500" entry, so a connect with no other choice sets 500 * 1000 =
            // 500000.
            baudrate_ComboBox.SelectedIndex = 5;
            // Only packet 0 of each 64-entry array is used, since both transfer blocks carry one
            // packet per transfer.
            this.ctbSend.iNumPackets = 1;
            this.ctbSend.CANPackets = new CANSDK.CAN_PACKET[64];
            this.ctbReceive.CANPackets = new CANSDK.CAN_PACKET[64];
        }      
        
        /// <summary>
        /// Close raises Closing, so Form1_Closing closes the handle and ends the receive thread.
        /// </summary>
        private void menuItem3_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shows the About dialog modally; the form waits until it closes.
        /// </summary>
        private void menuItem4_Click(object sender, EventArgs e)
        {
            InfoDlg frm = new InfoDlg();
            frm.ShowDialog();
        }

        /// <summary>
        /// unsafe because the driver reports its result through a pointer to a local int.
        /// </summary>
        unsafe private void tx_button_transmitt_Click(object sender, EventArgs e)
        {
            // The send mailbox is put into transmit mode before every send, as rec_func's echo
            // path does.
            CANSDK.CANSetMode(hCan, CANSDK.MB_SEND, CANSDK.CAN_MODE.CAN_TX);

            /* CAN transfer structure and return status */
            int status = 0; 
            
            // The data bytes are zeroed first. If any field fails to parse, nothing is sent.
            ctbSend.CANPackets[0].data_0 = 0x00;
            ctbSend.CANPackets[0].data_1 = 0x00;
            ctbSend.CANPackets[0].data_2 = 0x00;
            ctbSend.CANPackets[0].data_3 = 0x00;
            ctbSend.CANPackets[0].data_4 = 0x00;
            ctbSend.CANPackets[0].data_5 = 0x00;
            ctbSend.CANPackets[0].data_6 = 0x00;
            ctbSend.CANPackets[0].data_7 = 0x00;
            try
            {
                // Fields are set in order, so a parse failure halfway leaves earlier fields
                // changed, but control returns before CANTransfer.
                ctbSend.CANPackets[0].byIndex = (byte)CANSDK.MB_SEND;
                ctbSend.CANPackets[0].byRW = CANSDK.CAN_RW_WRITE;
                if (tx_extended.Checked)
                    ctbSend.CANPackets[0].fromat = CANSDK.CAN_FRAME_FORMAT.CAN_EXTENDED;
                else
                    ctbSend.CANPackets[0].fromat = CANSDK.CAN_FRAME_FORMAT.CAN_STANDARD;
                // All numeric fields are read as hex without a prefix: ID "00000001" gives 1, and
                // a length of "10" would give 16. No range check on ID or length is made here.
                ctbSend.CANPackets[0].ID = System.UInt32.Parse(tx_id.Text, System.Globalization.NumberStyles.HexNumber);
                if (this.tx_rtr_checkbox.Checked)
                    ctbSend.CANPackets[0].frame = CANSDK.CAN_RTR_FORMAT.CAN_REMOTE;
                else
                    ctbSend.CANPackets[0].frame = CANSDK.CAN_RTR_FORMAT.CAN_DATA;
                ctbSend.CANPackets[0].PRIO = 0x0;
                // The timestamp is parsed as a 16-bit hex value, so "FFFF" is the largest accepted
                // and "10000" throws OverflowException, which the catch below reports.
                ctbSend.CANPackets[0].timestamp = System.UInt16.Parse(tx_time_stamp.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].AcceptMask = 0x0;
                // Passed to the driver as the transfer timeout for this send.
                ctbSend.CANPackets[0].iTimeout = 1000;
                ctbSend.CANPackets[0].wLen = System.UInt16.Parse(tx_lenght.Text, System.Globalization.NumberStyles.HexNumber);              

                ctbSend.CANPackets[0].data_0 = System.Byte.Parse(tx_byte_0.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_1 = System.Byte.Parse(tx_byte_1.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_2 = System.Byte.Parse(tx_byte_2.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_3 = System.Byte.Parse(tx_byte_3.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_4 = System.Byte.Parse(tx_byte_4.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_5 = System.Byte.Parse(tx_byte_5.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_6 = System.Byte.Parse(tx_byte_6.Text, System.Globalization.NumberStyles.HexNumber);
                ctbSend.CANPackets[0].data_7 = System.Byte.Parse(tx_byte_7.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                // The exception text is shown so the user can see which format or range failed.
                MessageBox.Show("Wrong Values\n" + ex.Message); 
                return;
            }
            // The driver writes the result into the local status through this pointer. status
            // is read after CANTransfer returns, within this call. Set after iTimeout, which
            // overlaps its high half on 64-bit.
            ctbSend.CANPackets[0].lpiResult = &status;
            CANSDK.CANTransfer(hCan, ref ctbSend);

            
            // The status is shown whatever its value, and the counter below rises for every send
            // that reached CANTransfer, failed or not.
            this.last_transmitt_status_tx.Text = this.getStatus(status);
            Interlocked.Increment(ref this.tx_mesg_counter);
            this.tx_msg_counter_value.Text = tx_mesg_counter.ToString();

        }

        /// <summary>
        /// Maps a driver status code to a display text for the Send tab; any code not listed gives
        /// "Unknown Error".
        /// </summary>
        public string getStatus(int ret_status)
        {
            switch (ret_status)
            {
                case CANSDK.CAN_NO_ERROR:
                    {
                        return "Last operation successful";
                        
                    }
                case CANSDK.CAN_ERR_MOPS_CREATE:
                    {
                        return "Mutex Creation failed";
                       
                    }
                case CANSDK.CAN_ERR_PA_VA_MISSING:
                    {
                        return "Physical -> Virtual Mapping failed";
                       
                    }
                case CANSDK.CAN_ERR_EOPS_CREATE:
                    {
                        return "Event Creation failed";
                       
                    }
                case CANSDK.CAN_ERR_IRQ_SYSINTR_MISSING:
                    {
                        return  "IRQ -> System Interrupt ID Mapping failed";
                        
                    }
                case CANSDK.CAN_ERR_INT_INIT:
                    {
                        return "Interrupt Initialization failed";
                        
                    }
                case CANSDK.CAN_ERR_WORKER_THREAD:   												
                    {
                        return "Worker thread failed";
                       
                    }
                case CANSDK.CAN_ERR_NO_ACK_ISSUED:	
                    {
                        return "No Acknowledge Issued";
                       
                    }
                case CANSDK.CAN_ERR_NULL_BUF:
                    {
                        return "NULL Buffer";
                       
                    }
                case CANSDK.CAN_ERR_INVALID_BUFSIZE:
                    {
                        return "Invalid Buffer Size";
                        
                    }
                case CANSDK.CAN_ERR_NULL_LPIRESULT:											
                    {
                        return "NULL lpiResult field";
                       
                    }
                case CANSDK.CAN_ERR_CLOCK_FAILURE:												
                    {
                        return "CRM Operation Failure";
                        
                    }
                case CANSDK.CAN_ERR_TRANSFER_TIMEOUT:									
                    {
                        return "CAN transmit timeout error";
                        
                    }
                case CANSDK.CAN_ERR_ARBITRATION_LOST:										
                    {
                        return "CAN arbitration lost error";
                       
                    }
                case CANSDK.CAN_ERR_TRANSFER_ERR:										
                    {
                        return "CAN goto an undefined error";
                       
                    }
                case CANSDK.CAN_ERR_BIT0:									
                    {
                        return "At least one bit sent as dominant is received as dominant";
                       
                    }
                case CANSDK.CAN_ERR_BIT1:									
                    {
                        return "At At least one bit sent as dominant is received as recessive";
                        
                    }
                case CANSDK.CAN_ERR_ACK:									
                    {
                        return "CAN Acknowledge Error has been detected by the transmitter node";
                        
                    }
                case CANSDK.CAN_ERR_CRC:									
                    {
                        return "CRC Error has been detected by the receiver node";
                        
                    }
                case CANSDK.CAN_ERR_FRM:								
                    {
                        return "CAN Form Error has been detected by the receiver node";
                        
                    }
                case CANSDK.CAN_ERR_STF:									
                    {
                        return "CAN Stuffing Error has been detected";
                       
                    }
                default:
                    {
                        return "Unknown Error";
                        
                    }

            }
        }

        /// <summary>
        /// Fills all eight byte boxes. Next with an exclusive upper bound of 255 gives 0 to 254,
        /// formatted as lowercase hex without padding, so 10 shows as "a"; Byte.Parse with
        /// HexNumber accepts that at transmit.
        /// </summary>
        private void tx_random_Click(object sender, EventArgs e)
        {
            Random r = new Random();

            tx_byte_0.Text = r.Next(0, 255).ToString("x");       
            tx_byte_1.Text = r.Next(0, 255).ToString("x");
            tx_byte_2.Text = r.Next(0, 255).ToString("x");
            tx_byte_3.Text = r.Next(0, 255).ToString("x");
            tx_byte_4.Text = r.Next(0, 255).ToString("x");
            tx_byte_5.Text = r.Next(0, 255).ToString("x");
            tx_byte_6.Text = r.Next(0, 255).ToString("x");
            tx_byte_7.Text = r.Next(0, 255).ToString("x");
        }

        /// <summary>
        /// Resets both counts and their labels; later sends and receptions count up again from 0.
        /// </summary>
        private void Clear_Counter_Click(object sender, EventArgs e)
        {
            this.rx_mesg_counter = 0;
            this.tx_mesg_counter = 0;
            this.rx_msg_counter_value.Text = "0";
            this.tx_msg_counter_value.Text = "0";
        }

        private void CAN_Connect_Click(object sender, EventArgs e)
        {
            // Index 1 opens CAN 2; any other index, including 0, opens CAN 1. index is set with it
            // so ReceiveThread picks the matching event name.
            if (this.CAN_ID_Box.SelectedIndex == 1)
            {
                hCan = CANSDK.CANOpenHandle(CANSDK.CAN2_FID);                
                index = 2;
            }
            else
            {
                hCan = CANSDK.CANOpenHandle(CANSDK.CAN1_FID);                
                index = 1;
            }

            if (!hCan.Equals(InvalidHandleValue))
            {
                // The combo shows kilobits per second; times 1000 gives the rate CANSetClockRate
                // gets, e.g. "125" becomes 125000.
                uint baudrate = System.UInt32.Parse(this.baudrate_ComboBox.Text)*1000;
                CANSDK.CANSetClockRate(hCan, baudrate);

                // Controls that need an open handle are enabled, and device choice and Connect are
                // locked until Disconnect.
                CAN_Disconnect.Enabled = true;
                tx_button_transmitt.Enabled = true;
                CAN_Connect.Enabled = false;
                CAN_ID_Box.Enabled = false;
                set_baudrate.Enabled = true;
                
                // Initialize the CAN bus on the right id /dev/CAN_<id>  
                CANSDK.CANPrepareMB(hCan, CANSDK.MB_RECEIVE, CANSDK.CAN_MODE.CAN_RX, this.format, accept_code_value, accept_mask_value);

                // The receive mailbox is prepared above before the thread starts, so the first
                // signal the thread waits for belongs to a configured mailbox.
                btn_reset.Enabled = true;

                recThread = new Thread(new ThreadStart(ReceiveThread));
                recThread.Start();
            }
            else
            {
                MessageBox.Show("Can't open CAN Driver", "Important Note", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Closes the driver handle and puts the buttons back into the not-connected state. hCan
        /// keeps its old value.
        /// </summary>
        private void CAN_Disconnect_Click(object sender, EventArgs e)
        {
            //close your connection
            CANSDK.CANCloseHandle(hCan);   
            
            
            CAN_Disconnect.Enabled = false;
            tx_button_transmitt.Enabled = false;
            CAN_Connect.Enabled = true;
            CAN_ID_Box.Enabled = true;
            set_baudrate.Enabled = false;
            btn_reset.Enabled = false;

            // The receive thread ends by itself: its wait fails once the handle is closed. It is
            // not aborted, since under Mono aborting a thread that waits in a native call or in
            // Invoke can corrupt the runtime.
        }

       //Receive function is invoked by thread      
        unsafe private void rec_func()
        {
            /* create receive structure  to receive CAN packet */ 
            int status = -100; 

            /* 
            * READ a CAN packet,the read operation is a blocking call. Hence the
            * reading happens in a thread
            */ 
             
            ctbReceive.iNumPackets = 1;
            // Every read request is rebuilt from scratch, because a previous echo changed byIndex
            // and byRW of this same packet to send values.
            ctbReceive.CANPackets[0].byIndex = CANSDK.MB_RECEIVE;
            ctbReceive.CANPackets[0].byRW = CANSDK.CAN_RW_READ;
            ctbReceive.CANPackets[0].fromat = format;
            ctbReceive.CANPackets[0].frame = CANSDK.CAN_RTR_FORMAT.CAN_DATA;
            ctbReceive.CANPackets[0].ID = accept_code_value;
            ctbReceive.CANPackets[0].AcceptMask = accept_mask_value;
            // Short driver timeout; the read runs only after the event has signalled, so data is
            // expected to be ready.
            ctbReceive.CANPackets[0].iTimeout = 10;
            ctbReceive.CANPackets[0].wLen = 8;
            // status starts at -100, so if the driver never writes a result the packet is dropped
            // as a failure rather than shown.
            ctbReceive.CANPackets[0].lpiResult = &status;
            // Set before each read; whatever the driver places in this field is what UpdateTextBox
            // shows.
            ctbReceive.CANPackets[0].timestamp = 0xFFFF;
         
            
            /*
             * Inform the driver that we intent to read a CAN transfer  from the CR of the CAN bus
             * First parameter is the handle received from CANOpen0. the second parameter is the 
             * address of the CAN transfer block and the third paramater is the number of packets 
             * to be written
             */ 
     
            CANSDK.CANTransfer(hCan, ref ctbReceive);


            /* Check the status code returned by the driver */
            if (status == CANSDK.CAN_NO_ERROR)
            {
                // A fresh packet counts as one; UpdateTextBox adds the previous count when the ID
                // is already listed.
                ctbReceive.CANPackets[0].count = 1;

                if (echo)
                {                  

                    //send back the received package to the given ID        
                    if (echo_incr)
                    {
                        // All eight data bytes, data_0 most significant, are packed into one
                        // 64-bit value whatever wLen says, incremented as a number, and unpacked
                        // in the same order. Example: bytes 00 .. 00 FF give 0xFF, plus one is
                        // 0x100, so data_6 becomes 01 and data_7 becomes 00. All FF is -1 as a
                        // long, and after the increment every byte is 00.
                        long content = ctbReceive.CANPackets[0].data_0;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_1;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_2;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_3;
                        content = content << 8;

                        content = content | ctbReceive.CANPackets[0].data_4;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_5;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_6;
                        content = content << 8;
                        content = content | ctbReceive.CANPackets[0].data_7;

                        content++;


                        // Each byte is shifted down by its position times 8 bits and masked to
                        // 0..255, so Convert.ToByte never gets a value out of range.
                        ctbReceive.CANPackets[0].data_0 = Convert.ToByte((content >> 7 * 8) & 255);
                        ctbReceive.CANPackets[0].data_1 = Convert.ToByte((content >> 6 * 8) & 255);
                        ctbReceive.CANPackets[0].data_2 = Convert.ToByte((content >> 5 * 8) & 255);
                        ctbReceive.CANPackets[0].data_3 = Convert.ToByte((content >> 4 * 8) & 255);
                        ctbReceive.CANPackets[0].data_4 = Convert.ToByte((content >> 3 * 8) & 255);
                        ctbReceive.CANPackets[0].data_5 = Convert.ToByte((content >> 2 * 8) & 255);
                        ctbReceive.CANPackets[0].data_6 = Convert.ToByte((content >> 1 * 8) & 255);
                        ctbReceive.CANPackets[0].data_7 = Convert.ToByte((content >> 0 * 8) & 255);
                    }

                    // The echo counts as a transmission before it is sent; its result overwrites
                    // status through the same lpiResult pointer and is not checked.
                    Interlocked.Increment(ref tx_mesg_counter);
                    // Mailbox and direction are switched to send, and the received ID, format and
                    // length go out unchanged.
                    CANSDK.CANSetMode(hCan, CANSDK.MB_SEND, CANSDK.CAN_MODE.CAN_TX);
                    ctbReceive.CANPackets[0].byIndex = (byte)CANSDK.MB_SEND;
                    ctbReceive.CANPackets[0].byRW = CANSDK.CAN_RW_WRITE;

                    //switch back to transmit id and send the packet
                    CANSDK.CANTransfer(hCan, ref ctbReceive);
                }

                //allow han	 invoker to use the pakcet   
                this.Invoke(new SimpleInvokeDelegate(this.UpdateTextBox));
            }
        }

        /// <summary>
        /// Runs on the UI thread through Invoke while the receive thread waits, so ctbReceive is
        /// not overwritten during this method. It replaces the first row with the same ID and adds
        /// to that row's count, or appends a new row. Example: rows with IDs 0x10 (count 3) and
        /// 0x20, receiving 0x10, gives row 0 with count 4.
        /// </summary>
        private void UpdateTextBox()
        {
            
            //decide whether to show the new rx package as new entry or only counting rx
            for (int i = 0; i <= rx_list.Count; i++)
            {            
                // With an empty list the loop runs once with i = 0 and always takes this branch.
                if (rx_list.Count == 0)
                {
                    //add new item
                    rx_list.Add(ctbReceive.CANPackets[0]);
                    listBox1.SelectedIndex = i;
                    break;
                }
                else
                    if (i == rx_list.Count)
                    {
                        //add new item
                        rx_list.Add(ctbReceive.CANPackets[0]);
                        // Reached when i equals Count, after every listed ID has failed to match:
                        // the packet becomes a new row at the end.
                        listBox1.SelectedIndex = i;
                        break;
                    }
                    else
                        if (rx_list[i].ID == ctbReceive.CANPackets[0].ID)
                        {
                            ctbReceive.CANPackets[0].count = rx_list[i].count + 1;
                            rx_list[i] = ctbReceive.CANPackets[0];
                            // Mono's ListBox keeps showing a replaced item; a reset shows the new one.
                            rx_list.ResetBindings();
                            listBox1.SelectedIndex = i;
                            break;
                        }                
            }
            // Counts every packet passed in, both new rows and repeats of a listed ID.
            rx_mesg_counter++;

            // The transmit label is refreshed here too, since echoes raise tx_mesg_counter on the
            // receive thread, which does not touch controls.
            tx_msg_counter_value.Text = tx_mesg_counter.ToString();
            rx_msg_counter_value.Text = rx_mesg_counter.ToString();
        }
     

        /// <summary>
        /// Empties the view only; the counters keep their values, and the next packet of any ID
        /// starts a new row with count 1.
        /// </summary>
        private void rx_txtbox_clear_Click(object sender, EventArgs e)
        {
            this.rx_list.Clear();
        }

        /// <summary>
        /// Hiding the increment box does not uncheck it, so echo_incr keeps its value and applies
        /// again when echo is turned back on.
        /// </summary>
        private void rx_mirror_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.rx_mirror.Checked)
            {
                this.content_increment.Visible = true;
                this.echo = true;
            }
            else
            {
                this.content_increment.Visible = false;
                this.echo = false;
            }
        }

        /// <summary>
        /// Takes effect from the next packet that rec_func echoes.
        /// </summary>
        private void content_increment_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.content_increment.Checked)
            {
                this.echo_incr = true;
            }
            else
            {
                this.echo_incr = false;
            }
        }

        /// <summary>
        /// Parses code and mask as hex. On a parse error the message is shown but the driver calls
        /// below still run, with the old value for whatever failed to parse. rec_func also uses the
        /// new values from its next read.
        /// </summary>
        private void set_descriptor_Click(object sender, EventArgs e)
        {
            //the entered values in acceptance methods are growed and masked down  
           
            try
            {
                this.accept_code_value = System.UInt32.Parse(this.accept_code.Text, System.Globalization.NumberStyles.HexNumber);
                this.accept_mask_value = System.UInt32.Parse(this.accept_mask.Text, System.Globalization.NumberStyles.HexNumber);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Wrong Values\n" + ex.Message); 
            }
            // Both calls apply to the receive mailbox in the current frame format.
            CANSDK.CANSetID(this.hCan, CANSDK.MB_RECEIVE, this.format, this.accept_code_value);
            CANSDK.CANSetMask(hCan, CANSDK.MB_RECEIVE, format, this.accept_mask_value);
        }

        /// <summary>
        /// Changes the receive frame format and prepares the receive mailbox again with the current
        /// code and mask. The new format also applies to later Set Acceptance clicks and read
        /// requests.
        /// </summary>
        private void rx_extended_CheckStateChanged(object sender, EventArgs e)
        {
            if (this.rx_extended.Checked)
            {
                this.format = CANSDK.CAN_FRAME_FORMAT.CAN_EXTENDED;
                CANSDK.CANPrepareMB(hCan, CANSDK.MB_RECEIVE, CANSDK.CAN_MODE.CAN_RX, this.format, accept_code_value, accept_mask_value);
            }
            else
            {
                this.format = CANSDK.CAN_FRAME_FORMAT.CAN_STANDARD;
                CANSDK.CANPrepareMB(hCan, CANSDK.MB_RECEIVE, CANSDK.CAN_MODE.CAN_RX, this.format, accept_code_value, accept_mask_value);

            }
        }

        /// <summary>
        /// The menu check mark follows the soft keyboard's state; any error from InputPanel is
        /// shown, not thrown.
        /// </summary>
        private void menuItem6_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.menuItem6.Checked)
                {
                    this.menuItem6.Checked = false;
                    this.inputPanel1.Enabled = false;
                }
                else
                {
                    this.inputPanel1.Enabled = true;
                    this.menuItem6.Checked = true;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
           
        }

        /// <summary>
        /// Same kilobit-to-bit conversion as Connect, e.g. "1000" gives 1000000. The button is
        /// enabled only while connected.
        /// </summary>
        private void set_baudrate_Click(object sender, EventArgs e)
        {
            uint baudrate = System.UInt32.Parse(this.baudrate_ComboBox.Text) * 1000;
            CANSDK.CANSetClockRate(hCan, baudrate); /* SetupNewBaudrate */ 
        }

        //function is executed by running thread, is invoked by driver after intererupt
        public static uint INFINITE = 0xFFFFFFFF; // Infinite timeout
        /// <summary>
        /// Windows CE imports: OpenEvent opens the driver's named event, and WaitForSingleObject
        /// returns 0 only when that event is signalled.
        /// </summary>
        [DllImport("Coredll.dll", SetLastError = true)]
        private static extern IntPtr OpenEvent(uint dwDesiredAccess, bool bInheritHandle, string lpName);

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern Int32 WaitForSingleObject(IntPtr Handle, int Wait); 

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);
        
        /// <summary>
        /// Runs on the thread started by CAN_Connect_Click and reads packets one by one until its
        /// wait fails.
        /// </summary>
        private void ReceiveThread()
        {
            // The event name must be the same as defined in the driver
            string str = CANSDK.READ_EVENTNAME;
            // CAN 2 signals through its own event name; every other value uses the CAN 1 name.
            if (this.index == 2)
                str = CANSDK.READ_EVENTNAME2;

            // The handle belongs to this thread, which closes it when the loop ends.
            IntPtr hEventReadBuffer = OpenEvent(EVENT_ALL_ACCESS, false, str);

            // Wait for the driver event to be signalled
            while (true)
            {
                // INFINITE cast to int is -1, which WaitForSingleObject takes as no timeout. The
                // loop waits for the driver event, then reads one packet per signal. The wait
                // fails once Disconnect or Closing has closed the handle, and the thread closes
                // its event handle and ends.
                if (WaitForSingleObject(hEventReadBuffer, (int)INFINITE) != 0)
                {
                    // Only the event handle is closed here; the CAN handle was already closed by
                    // Disconnect or Closing.
                    CloseHandle(hEventReadBuffer);
                    return;
                }
                // Call the receive function
                rec_func();
            }
        }
        //define delegate function 
        private delegate void SimpleInvokeDelegate();

        /// <summary>
        /// Resets the controller behind the current handle; the button is enabled only while
        /// connected.
        /// </summary>
        private void btn_reset_Click(object sender, EventArgs e)
        {
            CANSDK.CANReset(hCan);
        }

        /// <summary>
        /// you don´t need this....it´s for closing all threads and handle when 
        /// the view gets closed
        /// </summary>
        private void Form1_Closing(object sender, CancelEventArgs e)
        {
            /* Close handle before exiting; the receive thread then ends as on Disconnect */
            CANSDK.CANCloseHandle(hCan);   
        }
       
    }
}
