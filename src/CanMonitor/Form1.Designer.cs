namespace CanMonitor
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.set_baudrate = new System.Windows.Forms.Button();
            this.CAN_Disconnect = new System.Windows.Forms.Button();
            this.baudrate_ComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CAN_ID_Box = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CAN_Connect = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.Clear_Counter = new System.Windows.Forms.Button();
            this.rx_msg_counter_value = new System.Windows.Forms.Label();
            this.tx_msg_counter_value = new System.Windows.Forms.Label();
            this.rx_msg_counter_label = new System.Windows.Forms.Label();
            this.tx_msg_counter_label = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.last_transmitt_status_tx = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tx_rtr_checkbox = new System.Windows.Forms.CheckBox();
            this.tx_random = new System.Windows.Forms.Button();
            this.tx_extended = new System.Windows.Forms.CheckBox();
            this.tx_time_stamp = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tx_lenght = new System.Windows.Forms.TextBox();
            this.tx_id = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tx_byte_7 = new System.Windows.Forms.TextBox();
            this.tx_byte_6 = new System.Windows.Forms.TextBox();
            this.tx_byte_5 = new System.Windows.Forms.TextBox();
            this.tx_byte_4 = new System.Windows.Forms.TextBox();
            this.tx_byte_3 = new System.Windows.Forms.TextBox();
            this.tx_byte_2 = new System.Windows.Forms.TextBox();
            this.tx_byte_1 = new System.Windows.Forms.TextBox();
            this.tx_byte_0 = new System.Windows.Forms.TextBox();
            this.tx_button_transmitt = new System.Windows.Forms.Button();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.rx_extended = new System.Windows.Forms.CheckBox();
            this.set_descriptor = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.accept_mask = new System.Windows.Forms.TextBox();
            this.accept_code = new System.Windows.Forms.TextBox();
            this.content_increment = new System.Windows.Forms.CheckBox();
            this.rx_txtbox_clear = new System.Windows.Forms.Button();
            this.rx_mirror = new System.Windows.Forms.CheckBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.btn_reset = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem5);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItem3);
            this.menuItem1.Text = "File";
            // 
            // menuItem3
            // 
            this.menuItem3.Text = "Close";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            // 
            // menuItem5
            // 
            this.menuItem5.MenuItems.Add(this.menuItem6);
            this.menuItem5.Text = "Edit";
            // 
            // menuItem6
            // 
            this.menuItem6.Text = "Display Keyboard";
            this.menuItem6.Click += new System.EventHandler(this.menuItem6_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.MenuItems.Add(this.menuItem4);
            this.menuItem2.Text = "Help";
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "About";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Location = new System.Drawing.Point(3, 28);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(474, 195);
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel5);
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(466, 166);
            this.tabPage3.Text = "CAN             ";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btn_reset);
            this.panel5.Controls.Add(this.set_baudrate);
            this.panel5.Controls.Add(this.CAN_Disconnect);
            this.panel5.Controls.Add(this.baudrate_ComboBox);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.CAN_ID_Box);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.CAN_Connect);
            this.panel5.Location = new System.Drawing.Point(192, 4);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(271, 159);
            // 
            // set_baudrate
            // 
            this.set_baudrate.Enabled = false;
            this.set_baudrate.Location = new System.Drawing.Point(10, 120);
            this.set_baudrate.Name = "set_baudrate";
            this.set_baudrate.Size = new System.Drawing.Size(87, 26);
            this.set_baudrate.TabIndex = 31;
            this.set_baudrate.Text = "Set Baudrate";
            this.set_baudrate.Click += new System.EventHandler(this.set_baudrate_Click);
            // 
            // CAN_Disconnect
            // 
            this.CAN_Disconnect.Enabled = false;
            this.CAN_Disconnect.Location = new System.Drawing.Point(103, 120);
            this.CAN_Disconnect.Name = "CAN_Disconnect";
            this.CAN_Disconnect.Size = new System.Drawing.Size(80, 26);
            this.CAN_Disconnect.TabIndex = 27;
            this.CAN_Disconnect.Text = "Disconnect";
            this.CAN_Disconnect.Click += new System.EventHandler(this.CAN_Disconnect_Click);
            // 
            // baudrate_ComboBox
            // 
            this.baudrate_ComboBox.Items.Add("20");
            this.baudrate_ComboBox.Items.Add("50");
            this.baudrate_ComboBox.Items.Add("100");
            this.baudrate_ComboBox.Items.Add("125");
            this.baudrate_ComboBox.Items.Add("250");
            this.baudrate_ComboBox.Items.Add("500");
            this.baudrate_ComboBox.Items.Add("1000");
            this.baudrate_ComboBox.Location = new System.Drawing.Point(112, 55);
            this.baudrate_ComboBox.Name = "baudrate_ComboBox";
            this.baudrate_ComboBox.Size = new System.Drawing.Size(105, 23);
            this.baudrate_ComboBox.TabIndex = 23;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(3, 55);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(87, 20);
            this.label9.Text = "UseBaudrate:";
            // 
            // CAN_ID_Box
            // 
            this.CAN_ID_Box.Items.Add("CAN 1");
            this.CAN_ID_Box.Items.Add("CAN 2");
            this.CAN_ID_Box.Location = new System.Drawing.Point(112, 29);
            this.CAN_ID_Box.Name = "CAN_ID_Box";
            this.CAN_ID_Box.Size = new System.Drawing.Size(105, 23);
            this.CAN_ID_Box.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 20);
            this.label8.Text = "Use CAN Device:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(36, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 19);
            this.label7.Text = "Connect:";
            // 
            // CAN_Connect
            // 
            this.CAN_Connect.Location = new System.Drawing.Point(189, 120);
            this.CAN_Connect.Name = "CAN_Connect";
            this.CAN_Connect.Size = new System.Drawing.Size(79, 26);
            this.CAN_Connect.TabIndex = 15;
            this.CAN_Connect.Text = "Connect";
            this.CAN_Connect.Click += new System.EventHandler(this.CAN_Connect_Click);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.Clear_Counter);
            this.panel4.Controls.Add(this.rx_msg_counter_value);
            this.panel4.Controls.Add(this.tx_msg_counter_value);
            this.panel4.Controls.Add(this.rx_msg_counter_label);
            this.panel4.Controls.Add(this.tx_msg_counter_label);
            this.panel4.Location = new System.Drawing.Point(6, 4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(183, 159);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(117, 20);
            this.label3.Text = "Message Counter:";
            // 
            // Clear_Counter
            // 
            this.Clear_Counter.Location = new System.Drawing.Point(29, 120);
            this.Clear_Counter.Name = "Clear_Counter";
            this.Clear_Counter.Size = new System.Drawing.Size(103, 26);
            this.Clear_Counter.TabIndex = 10;
            this.Clear_Counter.Text = "Clear";
            this.Clear_Counter.Click += new System.EventHandler(this.Clear_Counter_Click);
            // 
            // rx_msg_counter_value
            // 
            this.rx_msg_counter_value.Location = new System.Drawing.Point(97, 52);
            this.rx_msg_counter_value.Name = "rx_msg_counter_value";
            this.rx_msg_counter_value.Size = new System.Drawing.Size(51, 20);
            this.rx_msg_counter_value.Text = "0";
            // 
            // tx_msg_counter_value
            // 
            this.tx_msg_counter_value.Location = new System.Drawing.Point(97, 32);
            this.tx_msg_counter_value.Name = "tx_msg_counter_value";
            this.tx_msg_counter_value.Size = new System.Drawing.Size(51, 20);
            this.tx_msg_counter_value.Text = "0";
            // 
            // rx_msg_counter_label
            // 
            this.rx_msg_counter_label.Location = new System.Drawing.Point(15, 51);
            this.rx_msg_counter_label.Name = "rx_msg_counter_label";
            this.rx_msg_counter_label.Size = new System.Drawing.Size(78, 20);
            this.rx_msg_counter_label.Text = "reveived:";
            // 
            // tx_msg_counter_label
            // 
            this.tx_msg_counter_label.Location = new System.Drawing.Point(15, 32);
            this.tx_msg_counter_label.Name = "tx_msg_counter_label";
            this.tx_msg_counter_label.Size = new System.Drawing.Size(85, 20);
            this.tx_msg_counter_label.Text = "transmitted:";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.last_transmitt_status_tx);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tx_rtr_checkbox);
            this.tabPage1.Controls.Add(this.tx_random);
            this.tabPage1.Controls.Add(this.tx_extended);
            this.tabPage1.Controls.Add(this.tx_time_stamp);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.tx_lenght);
            this.tabPage1.Controls.Add(this.tx_id);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tx_byte_7);
            this.tabPage1.Controls.Add(this.tx_byte_6);
            this.tabPage1.Controls.Add(this.tx_byte_5);
            this.tabPage1.Controls.Add(this.tx_byte_4);
            this.tabPage1.Controls.Add(this.tx_byte_3);
            this.tabPage1.Controls.Add(this.tx_byte_2);
            this.tabPage1.Controls.Add(this.tx_byte_1);
            this.tabPage1.Controls.Add(this.tx_byte_0);
            this.tabPage1.Controls.Add(this.tx_button_transmitt);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(466, 166);
            this.tabPage1.Text = "Send             ";
            // 
            // last_transmitt_status_tx
            // 
            this.last_transmitt_status_tx.Location = new System.Drawing.Point(139, 145);
            this.last_transmitt_status_tx.Name = "last_transmitt_status_tx";
            this.last_transmitt_status_tx.Size = new System.Drawing.Size(209, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(3, 146);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(147, 20);
            this.label2.Text = "Last Transmitt Status:";
            // 
            // tx_rtr_checkbox
            // 
            this.tx_rtr_checkbox.Location = new System.Drawing.Point(122, 109);
            this.tx_rtr_checkbox.Name = "tx_rtr_checkbox";
            this.tx_rtr_checkbox.Size = new System.Drawing.Size(139, 20);
            this.tx_rtr_checkbox.TabIndex = 48;
            this.tx_rtr_checkbox.Text = "Remote Request";
            // 
            // tx_random
            // 
            this.tx_random.Location = new System.Drawing.Point(386, 77);
            this.tx_random.Name = "tx_random";
            this.tx_random.Size = new System.Drawing.Size(77, 26);
            this.tx_random.TabIndex = 47;
            this.tx_random.Text = "Random";
            this.tx_random.Click += new System.EventHandler(this.tx_random_Click);
            // 
            // tx_extended
            // 
            this.tx_extended.Location = new System.Drawing.Point(11, 109);
            this.tx_extended.Name = "tx_extended";
            this.tx_extended.Size = new System.Drawing.Size(105, 20);
            this.tx_extended.TabIndex = 46;
            this.tx_extended.Text = "Extended";
            // 
            // tx_time_stamp
            // 
            this.tx_time_stamp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_time_stamp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_time_stamp.Location = new System.Drawing.Point(360, 10);
            this.tx_time_stamp.Name = "tx_time_stamp";
            this.tx_time_stamp.Size = new System.Drawing.Size(103, 26);
            this.tx_time_stamp.TabIndex = 45;
            this.tx_time_stamp.Text = "0";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(267, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 20);
            this.label6.Text = "Time Stamp:";
            // 
            // tx_lenght
            // 
            this.tx_lenght.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_lenght.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_lenght.Location = new System.Drawing.Point(231, 10);
            this.tx_lenght.Name = "tx_lenght";
            this.tx_lenght.Size = new System.Drawing.Size(30, 26);
            this.tx_lenght.TabIndex = 44;
            this.tx_lenght.Text = "8";
            // 
            // tx_id
            // 
            this.tx_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_id.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_id.Location = new System.Drawing.Point(32, 10);
            this.tx_id.Name = "tx_id";
            this.tx_id.Size = new System.Drawing.Size(101, 26);
            this.tx_id.TabIndex = 43;
            this.tx_id.Text = "00000001";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(139, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 20);
            this.label5.Text = "Lenght (0-8):";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(1, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 20);
            this.label4.Text = "ID:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(1, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 20);
            this.label1.Text = "DATA (Hexdecimal Input between 00 and FF):";
            // 
            // tx_byte_7
            // 
            this.tx_byte_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_7.Location = new System.Drawing.Point(336, 77);
            this.tx_byte_7.Name = "tx_byte_7";
            this.tx_byte_7.Size = new System.Drawing.Size(44, 26);
            this.tx_byte_7.TabIndex = 42;
            this.tx_byte_7.Text = "00";
            // 
            // tx_byte_6
            // 
            this.tx_byte_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_6.Location = new System.Drawing.Point(288, 77);
            this.tx_byte_6.Name = "tx_byte_6";
            this.tx_byte_6.Size = new System.Drawing.Size(42, 26);
            this.tx_byte_6.TabIndex = 41;
            this.tx_byte_6.Text = "00";
            // 
            // tx_byte_5
            // 
            this.tx_byte_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_5.Location = new System.Drawing.Point(233, 77);
            this.tx_byte_5.Name = "tx_byte_5";
            this.tx_byte_5.Size = new System.Drawing.Size(49, 26);
            this.tx_byte_5.TabIndex = 40;
            this.tx_byte_5.Text = "00";
            // 
            // tx_byte_4
            // 
            this.tx_byte_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_4.Location = new System.Drawing.Point(183, 77);
            this.tx_byte_4.Name = "tx_byte_4";
            this.tx_byte_4.Size = new System.Drawing.Size(44, 26);
            this.tx_byte_4.TabIndex = 39;
            this.tx_byte_4.Text = "00";
            // 
            // tx_byte_3
            // 
            this.tx_byte_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_3.Location = new System.Drawing.Point(139, 77);
            this.tx_byte_3.Name = "tx_byte_3";
            this.tx_byte_3.Size = new System.Drawing.Size(38, 26);
            this.tx_byte_3.TabIndex = 38;
            this.tx_byte_3.Text = "00";
            // 
            // tx_byte_2
            // 
            this.tx_byte_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_2.Location = new System.Drawing.Point(94, 77);
            this.tx_byte_2.Name = "tx_byte_2";
            this.tx_byte_2.Size = new System.Drawing.Size(39, 26);
            this.tx_byte_2.TabIndex = 37;
            this.tx_byte_2.Text = "00";
            // 
            // tx_byte_1
            // 
            this.tx_byte_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_1.Location = new System.Drawing.Point(47, 77);
            this.tx_byte_1.Name = "tx_byte_1";
            this.tx_byte_1.Size = new System.Drawing.Size(41, 26);
            this.tx_byte_1.TabIndex = 36;
            this.tx_byte_1.Text = "00";
            // 
            // tx_byte_0
            // 
            this.tx_byte_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_0.Location = new System.Drawing.Point(1, 77);
            this.tx_byte_0.Name = "tx_byte_0";
            this.tx_byte_0.Size = new System.Drawing.Size(40, 26);
            this.tx_byte_0.TabIndex = 35;
            this.tx_byte_0.Text = "00";
            // 
            // tx_button_transmitt
            // 
            this.tx_button_transmitt.Enabled = false;
            this.tx_button_transmitt.Location = new System.Drawing.Point(354, 117);
            this.tx_button_transmitt.Name = "tx_button_transmitt";
            this.tx_button_transmitt.Size = new System.Drawing.Size(109, 46);
            this.tx_button_transmitt.TabIndex = 34;
            this.tx_button_transmitt.Text = "Transmitt";
            this.tx_button_transmitt.Click += new System.EventHandler(this.tx_button_transmitt_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.rx_extended);
            this.tabPage2.Controls.Add(this.set_descriptor);
            this.tabPage2.Controls.Add(this.label11);
            this.tabPage2.Controls.Add(this.label10);
            this.tabPage2.Controls.Add(this.accept_mask);
            this.tabPage2.Controls.Add(this.accept_code);
            this.tabPage2.Controls.Add(this.content_increment);
            this.tabPage2.Controls.Add(this.rx_txtbox_clear);
            this.tabPage2.Controls.Add(this.rx_mirror);
            this.tabPage2.Controls.Add(this.listBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(466, 166);
            this.tabPage2.Text = "Receive        ";
            // 
            // rx_extended
            // 
            this.rx_extended.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rx_extended.Location = new System.Drawing.Point(5, 143);
            this.rx_extended.Name = "rx_extended";
            this.rx_extended.Size = new System.Drawing.Size(118, 20);
            this.rx_extended.TabIndex = 32;
            this.rx_extended.Text = "Extended";
            this.rx_extended.CheckStateChanged += new System.EventHandler(this.rx_extended_CheckStateChanged);
            // 
            // set_descriptor
            // 
            this.set_descriptor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.set_descriptor.Location = new System.Drawing.Point(357, 143);
            this.set_descriptor.Name = "set_descriptor";
            this.set_descriptor.Size = new System.Drawing.Size(106, 23);
            this.set_descriptor.TabIndex = 29;
            this.set_descriptor.Text = "Set Acceptance";
            this.set_descriptor.Click += new System.EventHandler(this.set_descriptor_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(161, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(112, 20);
            this.label11.Text = "Acceptence Mask:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(161, 123);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 20);
            this.label10.Text = "Acceptence Code:";
            // 
            // accept_mask
            // 
            this.accept_mask.Location = new System.Drawing.Point(287, 143);
            this.accept_mask.Name = "accept_mask";
            this.accept_mask.Size = new System.Drawing.Size(59, 23);
            this.accept_mask.TabIndex = 25;
            this.accept_mask.Text = "0";
            // 
            // accept_code
            // 
            this.accept_code.Location = new System.Drawing.Point(287, 120);
            this.accept_code.Name = "accept_code";
            this.accept_code.Size = new System.Drawing.Size(59, 23);
            this.accept_code.TabIndex = 24;
            this.accept_code.Text = "0";
            // 
            // content_increment
            // 
            this.content_increment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.content_increment.Location = new System.Drawing.Point(64, 123);
            this.content_increment.Name = "content_increment";
            this.content_increment.Size = new System.Drawing.Size(91, 20);
            this.content_increment.TabIndex = 23;
            this.content_increment.Text = "increment";
            this.content_increment.Visible = false;
            this.content_increment.CheckStateChanged += new System.EventHandler(this.content_increment_CheckStateChanged);
            // 
            // rx_txtbox_clear
            // 
            this.rx_txtbox_clear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rx_txtbox_clear.Location = new System.Drawing.Point(357, 120);
            this.rx_txtbox_clear.Name = "rx_txtbox_clear";
            this.rx_txtbox_clear.Size = new System.Drawing.Size(106, 23);
            this.rx_txtbox_clear.TabIndex = 22;
            this.rx_txtbox_clear.Text = "Clear View";
            this.rx_txtbox_clear.Click += new System.EventHandler(this.rx_txtbox_clear_Click);
            // 
            // rx_mirror
            // 
            this.rx_mirror.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.rx_mirror.Location = new System.Drawing.Point(5, 123);
            this.rx_mirror.Name = "rx_mirror";
            this.rx_mirror.Size = new System.Drawing.Size(61, 20);
            this.rx_mirror.TabIndex = 21;
            this.rx_mirror.Text = "Echo";
            this.rx_mirror.CheckStateChanged += new System.EventHandler(this.rx_mirror_CheckStateChanged);
            // 
            // listBox1
            // 
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(460, 114);
            this.listBox1.TabIndex = 0;
            // 
            // btn_reset
            // 
            this.btn_reset.Enabled = false;
            this.btn_reset.Location = new System.Drawing.Point(10, 88);
            this.btn_reset.Name = "btn_reset";
            this.btn_reset.Size = new System.Drawing.Size(87, 26);
            this.btn_reset.TabIndex = 35;
            this.btn_reset.Text = "Reset CAN";
            this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(480, 227);
            this.Controls.Add(this.tabControl1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "Can Monitor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.tabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox tx_rtr_checkbox;
        private System.Windows.Forms.Button tx_random;
        private System.Windows.Forms.CheckBox tx_extended;
        private System.Windows.Forms.TextBox tx_time_stamp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tx_lenght;
        private System.Windows.Forms.TextBox tx_id;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tx_byte_7;
        private System.Windows.Forms.TextBox tx_byte_6;
        private System.Windows.Forms.TextBox tx_byte_5;
        private System.Windows.Forms.TextBox tx_byte_4;
        private System.Windows.Forms.TextBox tx_byte_3;
        private System.Windows.Forms.TextBox tx_byte_2;
        private System.Windows.Forms.TextBox tx_byte_1;
        private System.Windows.Forms.TextBox tx_byte_0;
        private System.Windows.Forms.Button tx_button_transmitt;
        private System.Windows.Forms.Label last_transmitt_status_tx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button CAN_Disconnect;
        private System.Windows.Forms.ComboBox baudrate_ComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox CAN_ID_Box;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button CAN_Connect;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button Clear_Counter;
        private System.Windows.Forms.Label rx_msg_counter_value;
        private System.Windows.Forms.Label tx_msg_counter_value;
        private System.Windows.Forms.Label rx_msg_counter_label;
        private System.Windows.Forms.Label tx_msg_counter_label;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox accept_mask;
        private System.Windows.Forms.TextBox accept_code;
        private System.Windows.Forms.CheckBox content_increment;
        private System.Windows.Forms.Button rx_txtbox_clear;
        private System.Windows.Forms.CheckBox rx_mirror;
        private System.Windows.Forms.Button set_descriptor;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.Button set_baudrate;
        private System.Windows.Forms.CheckBox rx_extended;
        private System.Windows.Forms.Button btn_reset;
    }
}
