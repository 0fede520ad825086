namespace SingleScanMon_managed
{
    partial class Form1
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem5 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.refresh_registry = new System.Windows.Forms.Button();
            this.baudrate_value = new System.Windows.Forms.Label();
            this.echorx_value = new System.Windows.Forms.Label();
            this.rxverbose_value = new System.Windows.Forms.Label();
            this.txpause_value = new System.Windows.Forms.Label();
            this.TxID_value = new System.Windows.Forms.Label();
            this.Baudrate_key = new System.Windows.Forms.Label();
            this.EchoRx_key = new System.Windows.Forms.Label();
            this.RxVerbose_key = new System.Windows.Forms.Label();
            this.TxPause_key = new System.Windows.Forms.Label();
            this.TxID_key = new System.Windows.Forms.Label();
            this.tx_button = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rtr_checkbox = new System.Windows.Forms.CheckBox();
            this.tx_random = new System.Windows.Forms.Button();
            this.tx_error = new System.Windows.Forms.CheckBox();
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
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.set_descriptor = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.accept_mask = new System.Windows.Forms.TextBox();
            this.accept_code = new System.Windows.Forms.TextBox();
            this.content_increment = new System.Windows.Forms.CheckBox();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.rx_txtbox_clear = new System.Windows.Forms.Button();
            this.rx_mirror = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Clear_Counter = new System.Windows.Forms.Button();
            this.rx_msg_counter_value = new System.Windows.Forms.Label();
            this.tx_msg_counter_value = new System.Windows.Forms.Label();
            this.rx_msg_counter = new System.Windows.Forms.Label();
            this.tx_msg__counter = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.CAN_Disconnect = new System.Windows.Forms.Button();
            this.baudrate_ComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.CAN_ID_Box = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.CAN_Connect = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem3);
            // 
            // menuItem1
            // 
            this.menuItem1.MenuItems.Add(this.menuItem5);
            this.menuItem1.Text = "File";
            // 
            // menuItem5
            // 
            this.menuItem5.Text = "Close";
            this.menuItem5.Click += new System.EventHandler(this.menuItem5_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.MenuItems.Add(this.menuItem4);
            this.menuItem3.Text = "Help";
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Info";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.refresh_registry);
            this.panel1.Controls.Add(this.baudrate_value);
            this.panel1.Controls.Add(this.echorx_value);
            this.panel1.Controls.Add(this.rxverbose_value);
            this.panel1.Controls.Add(this.txpause_value);
            this.panel1.Controls.Add(this.TxID_value);
            this.panel1.Controls.Add(this.Baudrate_key);
            this.panel1.Controls.Add(this.EchoRx_key);
            this.panel1.Controls.Add(this.RxVerbose_key);
            this.panel1.Controls.Add(this.TxPause_key);
            this.panel1.Controls.Add(this.TxID_key);
            this.panel1.Location = new System.Drawing.Point(581, 40);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 147);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(36, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.Text = "Registry:";
            // 
            // refresh_registry
            // 
            this.refresh_registry.Location = new System.Drawing.Point(45, 124);
            this.refresh_registry.Name = "refresh_registry";
            this.refresh_registry.Size = new System.Drawing.Size(72, 20);
            this.refresh_registry.TabIndex = 10;
            this.refresh_registry.Text = "Refresh";
            this.refresh_registry.Click += new System.EventHandler(this.refresh_registry_Click);
            // 
            // baudrate_value
            // 
            this.baudrate_value.Location = new System.Drawing.Point(85, 104);
            this.baudrate_value.Name = "baudrate_value";
            this.baudrate_value.Size = new System.Drawing.Size(51, 20);
            this.baudrate_value.Text = "0";
            // 
            // echorx_value
            // 
            this.echorx_value.Location = new System.Drawing.Point(85, 84);
            this.echorx_value.Name = "echorx_value";
            this.echorx_value.Size = new System.Drawing.Size(51, 20);
            this.echorx_value.Text = "0";
            // 
            // rxverbose_value
            // 
            this.rxverbose_value.Location = new System.Drawing.Point(85, 64);
            this.rxverbose_value.Name = "rxverbose_value";
            this.rxverbose_value.Size = new System.Drawing.Size(51, 20);
            this.rxverbose_value.Text = "0";
            // 
            // txpause_value
            // 
            this.txpause_value.Location = new System.Drawing.Point(85, 44);
            this.txpause_value.Name = "txpause_value";
            this.txpause_value.Size = new System.Drawing.Size(51, 20);
            this.txpause_value.Text = "0";
            // 
            // TxID_value
            // 
            this.TxID_value.Location = new System.Drawing.Point(85, 24);
            this.TxID_value.Name = "TxID_value";
            this.TxID_value.Size = new System.Drawing.Size(51, 20);
            this.TxID_value.Text = "0";
            // 
            // Baudrate_key
            // 
            this.Baudrate_key.Location = new System.Drawing.Point(3, 104);
            this.Baudrate_key.Name = "Baudrate_key";
            this.Baudrate_key.Size = new System.Drawing.Size(78, 20);
            this.Baudrate_key.Text = "Baudrate:";
            // 
            // EchoRx_key
            // 
            this.EchoRx_key.Location = new System.Drawing.Point(3, 84);
            this.EchoRx_key.Name = "EchoRx_key";
            this.EchoRx_key.Size = new System.Drawing.Size(78, 20);
            this.EchoRx_key.Text = "EchoRx:";
            // 
            // RxVerbose_key
            // 
            this.RxVerbose_key.Location = new System.Drawing.Point(3, 64);
            this.RxVerbose_key.Name = "RxVerbose_key";
            this.RxVerbose_key.Size = new System.Drawing.Size(78, 20);
            this.RxVerbose_key.Text = "RxVerbose:";
            // 
            // TxPause_key
            // 
            this.TxPause_key.Location = new System.Drawing.Point(3, 44);
            this.TxPause_key.Name = "TxPause_key";
            this.TxPause_key.Size = new System.Drawing.Size(78, 20);
            this.TxPause_key.Text = "TxPause:";
            // 
            // TxID_key
            // 
            this.TxID_key.Location = new System.Drawing.Point(3, 24);
            this.TxID_key.Name = "TxID_key";
            this.TxID_key.Size = new System.Drawing.Size(78, 20);
            this.TxID_key.Text = "TxID:";
            // 
            // tx_button
            // 
            this.tx_button.Enabled = false;
            this.tx_button.Location = new System.Drawing.Point(424, 80);
            this.tx_button.Name = "tx_button";
            this.tx_button.Size = new System.Drawing.Size(72, 20);
            this.tx_button.TabIndex = 1;
            this.tx_button.Text = "Transmitt";
            this.tx_button.Click += new System.EventHandler(this.tx_button_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rtr_checkbox);
            this.panel2.Controls.Add(this.tx_random);
            this.panel2.Controls.Add(this.tx_error);
            this.panel2.Controls.Add(this.tx_time_stamp);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.tx_lenght);
            this.panel2.Controls.Add(this.tx_id);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tx_byte_7);
            this.panel2.Controls.Add(this.tx_byte_6);
            this.panel2.Controls.Add(this.tx_byte_5);
            this.panel2.Controls.Add(this.tx_byte_4);
            this.panel2.Controls.Add(this.tx_byte_3);
            this.panel2.Controls.Add(this.tx_byte_2);
            this.panel2.Controls.Add(this.tx_byte_1);
            this.panel2.Controls.Add(this.tx_byte_0);
            this.panel2.Controls.Add(this.tx_button);
            this.panel2.Location = new System.Drawing.Point(3, 40);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(566, 104);
            // 
            // rtr_checkbox
            // 
            this.rtr_checkbox.Location = new System.Drawing.Point(424, 39);
            this.rtr_checkbox.Name = "rtr_checkbox";
            this.rtr_checkbox.Size = new System.Drawing.Size(139, 20);
            this.rtr_checkbox.TabIndex = 29;
            this.rtr_checkbox.Text = "Remote Request";
            // 
            // tx_random
            // 
            this.tx_random.Location = new System.Drawing.Point(321, 51);
            this.tx_random.Name = "tx_random";
            this.tx_random.Size = new System.Drawing.Size(72, 20);
            this.tx_random.TabIndex = 24;
            this.tx_random.Text = "Random";
            this.tx_random.Click += new System.EventHandler(this.tx_random_Click);
            // 
            // tx_error
            // 
            this.tx_error.Location = new System.Drawing.Point(424, 13);
            this.tx_error.Name = "tx_error";
            this.tx_error.Size = new System.Drawing.Size(62, 20);
            this.tx_error.TabIndex = 19;
            this.tx_error.Text = "Error";
            // 
            // tx_time_stamp
            // 
            this.tx_time_stamp.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_time_stamp.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_time_stamp.Location = new System.Drawing.Point(310, 7);
            this.tx_time_stamp.Name = "tx_time_stamp";
            this.tx_time_stamp.Size = new System.Drawing.Size(103, 26);
            this.tx_time_stamp.TabIndex = 18;
            this.tx_time_stamp.Text = "0";
            this.tx_time_stamp.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_time_stamp.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(228, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(87, 20);
            this.label6.Text = "Time Stamp:";
            // 
            // tx_lenght
            // 
            this.tx_lenght.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_lenght.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_lenght.Location = new System.Drawing.Point(192, 7);
            this.tx_lenght.Name = "tx_lenght";
            this.tx_lenght.Size = new System.Drawing.Size(30, 26);
            this.tx_lenght.TabIndex = 15;
            this.tx_lenght.Text = "8";
            this.tx_lenght.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_lenght.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_id
            // 
            this.tx_id.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_id.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_id.Location = new System.Drawing.Point(65, 7);
            this.tx_id.Name = "tx_id";
            this.tx_id.Size = new System.Drawing.Size(41, 26);
            this.tx_id.TabIndex = 14;
            this.tx_id.Text = "123";
            this.tx_id.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_id.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(112, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 20);
            this.label5.Text = "Lenght (0-8):";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(34, 13);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(25, 20);
            this.label4.Text = "ID:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(34, 51);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 20);
            this.label1.Text = "DATA (Hexdecimal Input between 00 and FF):";
            // 
            // tx_byte_7
            // 
            this.tx_byte_7.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_7.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_7.Location = new System.Drawing.Point(369, 74);
            this.tx_byte_7.Name = "tx_byte_7";
            this.tx_byte_7.Size = new System.Drawing.Size(44, 26);
            this.tx_byte_7.TabIndex = 9;
            this.tx_byte_7.Text = "00";
            this.tx_byte_7.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_7.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_6
            // 
            this.tx_byte_6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_6.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_6.Location = new System.Drawing.Point(321, 74);
            this.tx_byte_6.Name = "tx_byte_6";
            this.tx_byte_6.Size = new System.Drawing.Size(42, 26);
            this.tx_byte_6.TabIndex = 8;
            this.tx_byte_6.Text = "00";
            this.tx_byte_6.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_6.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_5
            // 
            this.tx_byte_5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_5.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_5.Location = new System.Drawing.Point(266, 74);
            this.tx_byte_5.Name = "tx_byte_5";
            this.tx_byte_5.Size = new System.Drawing.Size(49, 26);
            this.tx_byte_5.TabIndex = 7;
            this.tx_byte_5.Text = "00";
            this.tx_byte_5.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_5.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_4
            // 
            this.tx_byte_4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_4.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_4.Location = new System.Drawing.Point(216, 74);
            this.tx_byte_4.Name = "tx_byte_4";
            this.tx_byte_4.Size = new System.Drawing.Size(44, 26);
            this.tx_byte_4.TabIndex = 6;
            this.tx_byte_4.Text = "00";
            this.tx_byte_4.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_4.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_3
            // 
            this.tx_byte_3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_3.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_3.Location = new System.Drawing.Point(172, 74);
            this.tx_byte_3.Name = "tx_byte_3";
            this.tx_byte_3.Size = new System.Drawing.Size(38, 26);
            this.tx_byte_3.TabIndex = 5;
            this.tx_byte_3.Text = "00";
            this.tx_byte_3.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_3.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_2
            // 
            this.tx_byte_2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_2.Location = new System.Drawing.Point(127, 74);
            this.tx_byte_2.Name = "tx_byte_2";
            this.tx_byte_2.Size = new System.Drawing.Size(39, 26);
            this.tx_byte_2.TabIndex = 4;
            this.tx_byte_2.Text = "00";
            this.tx_byte_2.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_2.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_1
            // 
            this.tx_byte_1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_1.Location = new System.Drawing.Point(80, 74);
            this.tx_byte_1.Name = "tx_byte_1";
            this.tx_byte_1.Size = new System.Drawing.Size(41, 26);
            this.tx_byte_1.TabIndex = 3;
            this.tx_byte_1.Text = "00";
            this.tx_byte_1.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_1.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // tx_byte_0
            // 
            this.tx_byte_0.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tx_byte_0.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.tx_byte_0.Location = new System.Drawing.Point(34, 74);
            this.tx_byte_0.Name = "tx_byte_0";
            this.tx_byte_0.Size = new System.Drawing.Size(40, 26);
            this.tx_byte_0.TabIndex = 2;
            this.tx_byte_0.Text = "00";
            this.tx_byte_0.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.tx_byte_0.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.set_descriptor);
            this.panel3.Controls.Add(this.label11);
            this.panel3.Controls.Add(this.label10);
            this.panel3.Controls.Add(this.accept_mask);
            this.panel3.Controls.Add(this.accept_code);
            this.panel3.Controls.Add(this.content_increment);
            this.panel3.Controls.Add(this.listBox1);
            this.panel3.Controls.Add(this.rx_txtbox_clear);
            this.panel3.Controls.Add(this.rx_mirror);
            this.panel3.Location = new System.Drawing.Point(3, 150);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(566, 265);
            // 
            // set_descriptor
            // 
            this.set_descriptor.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.set_descriptor.Location = new System.Drawing.Point(457, 242);
            this.set_descriptor.Name = "set_descriptor";
            this.set_descriptor.Size = new System.Drawing.Size(106, 20);
            this.set_descriptor.TabIndex = 18;
            this.set_descriptor.Text = "Set Acceptance";
            this.set_descriptor.Click += new System.EventHandler(this.set_descriptor_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(243, 242);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 20);
            this.label11.Text = "Acceptence Mask:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(243, 222);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(121, 20);
            this.label10.Text = "Acceptence Code:";
            // 
            // accept_mask
            // 
            this.accept_mask.Location = new System.Drawing.Point(369, 242);
            this.accept_mask.Name = "accept_mask";
            this.accept_mask.Size = new System.Drawing.Size(67, 23);
            this.accept_mask.TabIndex = 15;
            this.accept_mask.Text = "FFFFFFFF";
            this.accept_mask.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.accept_mask.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // accept_code
            // 
            this.accept_code.Location = new System.Drawing.Point(369, 219);
            this.accept_code.Name = "accept_code";
            this.accept_code.Size = new System.Drawing.Size(67, 23);
            this.accept_code.TabIndex = 14;
            this.accept_code.Text = "0";
            this.accept_code.GotFocus += new System.EventHandler(this.tx_byte_GotFocus);
            this.accept_code.LostFocus += new System.EventHandler(this.tx_byte_LostFocus);
            // 
            // content_increment
            // 
            this.content_increment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.content_increment.Location = new System.Drawing.Point(80, 242);
            this.content_increment.Name = "content_increment";
            this.content_increment.Size = new System.Drawing.Size(149, 20);
            this.content_increment.TabIndex = 13;
            this.content_increment.Text = "increment content";
            this.content_increment.Visible = false;
            // 
            // listBox1
            // 
            this.listBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listBox1.Location = new System.Drawing.Point(3, 3);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(560, 210);
            this.listBox1.TabIndex = 12;
            // 
            // rx_txtbox_clear
            // 
            this.rx_txtbox_clear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rx_txtbox_clear.Location = new System.Drawing.Point(457, 219);
            this.rx_txtbox_clear.Name = "rx_txtbox_clear";
            this.rx_txtbox_clear.Size = new System.Drawing.Size(106, 20);
            this.rx_txtbox_clear.TabIndex = 11;
            this.rx_txtbox_clear.Text = "Clear View";
            this.rx_txtbox_clear.Click += new System.EventHandler(this.rx_txtbox_clear_Click);
            // 
            // rx_mirror
            // 
            this.rx_mirror.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left))); 
            this.rx_mirror.Location = new System.Drawing.Point(13, 242);
            this.rx_mirror.Name = "rx_mirror";
            this.rx_mirror.Size = new System.Drawing.Size(61, 20);
            this.rx_mirror.TabIndex = 6;
            this.rx_mirror.Text = "Echo";
            this.rx_mirror.CheckStateChanged += new System.EventHandler(this.rx_mirror_CheckStateChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label2);
            this.panel4.Controls.Add(this.Clear_Counter);
            this.panel4.Controls.Add(this.rx_msg_counter_value);
            this.panel4.Controls.Add(this.tx_msg_counter_value);
            this.panel4.Controls.Add(this.rx_msg_counter);
            this.panel4.Controls.Add(this.tx_msg__counter);
            this.panel4.Location = new System.Drawing.Point(580, 193);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(171, 90);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(32, 1);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 20);
            this.label2.Text = "Message Counter:";
            // 
            // Clear_Counter
            // 
            this.Clear_Counter.Location = new System.Drawing.Point(46, 63);
            this.Clear_Counter.Name = "Clear_Counter";
            this.Clear_Counter.Size = new System.Drawing.Size(72, 20);
            this.Clear_Counter.TabIndex = 10;
            this.Clear_Counter.Text = "Clear";
            this.Clear_Counter.Click += new System.EventHandler(this.Clear_Counter_Click);
            // 
            // rx_msg_counter_value
            // 
            this.rx_msg_counter_value.Location = new System.Drawing.Point(86, 41);
            this.rx_msg_counter_value.Name = "rx_msg_counter_value";
            this.rx_msg_counter_value.Size = new System.Drawing.Size(51, 20);
            this.rx_msg_counter_value.Text = "0";
            // 
            // tx_msg_counter_value
            // 
            this.tx_msg_counter_value.Location = new System.Drawing.Point(86, 21);
            this.tx_msg_counter_value.Name = "tx_msg_counter_value";
            this.tx_msg_counter_value.Size = new System.Drawing.Size(51, 20);
            this.tx_msg_counter_value.Text = "0";
            // 
            // rx_msg_counter
            // 
            this.rx_msg_counter.Location = new System.Drawing.Point(4, 40);
            this.rx_msg_counter.Name = "rx_msg_counter";
            this.rx_msg_counter.Size = new System.Drawing.Size(78, 20);
            this.rx_msg_counter.Text = "reveived:";
            // 
            // tx_msg__counter
            // 
            this.tx_msg__counter.Location = new System.Drawing.Point(4, 21);
            this.tx_msg__counter.Name = "tx_msg__counter";
            this.tx_msg__counter.Size = new System.Drawing.Size(85, 20);
            this.tx_msg__counter.Text = "transmitted:";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.CAN_Disconnect);
            this.panel5.Controls.Add(this.baudrate_ComboBox);
            this.panel5.Controls.Add(this.label9);
            this.panel5.Controls.Add(this.CAN_ID_Box);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.CAN_Connect);
            this.panel5.Location = new System.Drawing.Point(581, 289);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(173, 126);
            // 
            // CAN_Disconnect
            // 
            this.CAN_Disconnect.Enabled = false;
            this.CAN_Disconnect.Location = new System.Drawing.Point(3, 103);
            this.CAN_Disconnect.Name = "CAN_Disconnect";
            this.CAN_Disconnect.Size = new System.Drawing.Size(78, 20);
            this.CAN_Disconnect.TabIndex = 27;
            this.CAN_Disconnect.Text = "Disconnect";
            this.CAN_Disconnect.Click += new System.EventHandler(this.CAN_Disconnect_Click);
            // 
            // baudrate_ComboBox
            // 
            this.baudrate_ComboBox.Items.Add("10");
            this.baudrate_ComboBox.Items.Add("20");
            this.baudrate_ComboBox.Items.Add("50");
            this.baudrate_ComboBox.Items.Add("100");
            this.baudrate_ComboBox.Items.Add("125");
            this.baudrate_ComboBox.Items.Add("250");
            this.baudrate_ComboBox.Items.Add("500");
            this.baudrate_ComboBox.Items.Add("800");
            this.baudrate_ComboBox.Items.Add("1000");
            this.baudrate_ComboBox.Location = new System.Drawing.Point(85, 55);
            this.baudrate_ComboBox.Name = "baudrate_ComboBox";
            this.baudrate_ComboBox.Size = new System.Drawing.Size(72, 23);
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
            this.CAN_ID_Box.Items.Add("0");
            this.CAN_ID_Box.Items.Add("1");
            this.CAN_ID_Box.Items.Add("2");
            this.CAN_ID_Box.Items.Add("3");
            this.CAN_ID_Box.Location = new System.Drawing.Point(85, 29);
            this.CAN_ID_Box.Name = "CAN_ID_Box";
            this.CAN_ID_Box.Size = new System.Drawing.Size(72, 23);
            this.CAN_ID_Box.TabIndex = 18;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(85, 20);
            this.label8.Text = "UseDevno:";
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
            this.CAN_Connect.Location = new System.Drawing.Point(98, 103);
            this.CAN_Connect.Name = "CAN_Connect";
            this.CAN_Connect.Size = new System.Drawing.Size(72, 20);
            this.CAN_Connect.TabIndex = 15;
            this.CAN_Connect.Text = "Connect";
            this.CAN_Connect.Click += new System.EventHandler(this.CAN_Connect_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ClientSize = new System.Drawing.Size(757, 420);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "CanMonitor";
            this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1_Closing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem5;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label Baudrate_key;
        private System.Windows.Forms.Label EchoRx_key;
        private System.Windows.Forms.Label RxVerbose_key;
        private System.Windows.Forms.Label TxPause_key;
        private System.Windows.Forms.Label TxID_key;
        private System.Windows.Forms.Label TxID_value;
        private System.Windows.Forms.Label baudrate_value;
        private System.Windows.Forms.Label echorx_value;
        private System.Windows.Forms.Label rxverbose_value;
        private System.Windows.Forms.Label txpause_value;
        private System.Windows.Forms.Button tx_button;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tx_byte_0;
        private System.Windows.Forms.TextBox tx_byte_7;
        private System.Windows.Forms.TextBox tx_byte_6;
        private System.Windows.Forms.TextBox tx_byte_5;
        private System.Windows.Forms.TextBox tx_byte_4;
        private System.Windows.Forms.TextBox tx_byte_3;
        private System.Windows.Forms.TextBox tx_byte_2;
        private System.Windows.Forms.TextBox tx_byte_1;
        private System.Windows.Forms.Label label1;
        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;
        private System.Windows.Forms.Button refresh_registry;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox rx_mirror;
        private System.Windows.Forms.Button rx_txtbox_clear;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button Clear_Counter;
        private System.Windows.Forms.Label rx_msg_counter_value;
        private System.Windows.Forms.Label tx_msg_counter_value;
        private System.Windows.Forms.Label rx_msg_counter;
        private System.Windows.Forms.Label tx_msg__counter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox tx_error;
        private System.Windows.Forms.TextBox tx_time_stamp;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tx_lenght;
        private System.Windows.Forms.TextBox tx_id;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.CheckBox content_increment;
        private System.Windows.Forms.Button tx_random;
        private System.Windows.Forms.CheckBox rtr_checkbox;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button CAN_Connect;
        private System.Windows.Forms.ComboBox CAN_ID_Box;
        private System.Windows.Forms.ComboBox baudrate_ComboBox;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button CAN_Disconnect;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox accept_mask;
        private System.Windows.Forms.TextBox accept_code;
        private System.Windows.Forms.Button set_descriptor;
    }
}
