namespace Doc_XML_4750
{
    partial class Doc_XML_4750
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Doc_XML_4750));
            this.textBox_file = new System.Windows.Forms.TextBox();
            this.button_nap = new System.Windows.Forms.Button();
            this.Cbo_XML = new System.Windows.Forms.ComboBox();
            this.richTextBox_base64 = new System.Windows.Forms.RichTextBox();
            this.richTextBox_xml = new System.Windows.Forms.RichTextBox();
            this.dataGridView_xml = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.richTextBox_xml_full = new System.Windows.Forms.RichTextBox();
            this.lbl_xml_type = new System.Windows.Forms.Label();
            this.button_save_xml = new System.Windows.Forms.Button();
            this.button_save_change = new System.Windows.Forms.Button();
            this.textBox_ma_cskcb = new System.Windows.Forms.TextBox();
            this.richTextBox_test = new System.Windows.Forms.RichTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txt_noi_dung_tim = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_tim_noi_dung = new System.Windows.Forms.Button();
            this.txt_ma_cchn = new System.Windows.Forms.TextBox();
            this.chk_yl_kq = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.btn_sua_loi = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.checkBox_auto_send = new System.Windows.Forms.CheckBox();
            this.dataGridView_3360 = new System.Windows.Forms.DataGridView();
            this.btnTao3360 = new System.Windows.Forms.Button();
            this.richTextBox_XML3 = new System.Windows.Forms.RichTextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.richTextBox_chu_ky = new System.Windows.Forms.RichTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xml)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_3360)).BeginInit();
            this.SuspendLayout();
            // 
            // textBox_file
            // 
            this.textBox_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_file.Location = new System.Drawing.Point(84, 15);
            this.textBox_file.Name = "textBox_file";
            this.textBox_file.Size = new System.Drawing.Size(1128, 20);
            this.textBox_file.TabIndex = 0;
            // 
            // button_nap
            // 
            this.button_nap.Location = new System.Drawing.Point(3, 13);
            this.button_nap.Name = "button_nap";
            this.button_nap.Size = new System.Drawing.Size(75, 23);
            this.button_nap.TabIndex = 1;
            this.button_nap.Text = "Nạp XML";
            this.button_nap.UseVisualStyleBackColor = true;
            this.button_nap.Click += new System.EventHandler(this.button_nap_Click);
            // 
            // Cbo_XML
            // 
            this.Cbo_XML.FormattingEnabled = true;
            this.Cbo_XML.Location = new System.Drawing.Point(84, 39);
            this.Cbo_XML.Name = "Cbo_XML";
            this.Cbo_XML.Size = new System.Drawing.Size(81, 21);
            this.Cbo_XML.TabIndex = 2;
            this.Cbo_XML.SelectedIndexChanged += new System.EventHandler(this.Cbo_XML_SelectedIndexChanged);
            // 
            // richTextBox_base64
            // 
            this.richTextBox_base64.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.richTextBox_base64.Location = new System.Drawing.Point(3, 451);
            this.richTextBox_base64.Name = "richTextBox_base64";
            this.richTextBox_base64.ReadOnly = true;
            this.richTextBox_base64.Size = new System.Drawing.Size(480, 262);
            this.richTextBox_base64.TabIndex = 3;
            this.richTextBox_base64.Text = "";
            this.richTextBox_base64.TextChanged += new System.EventHandler(this.richTextBox_base64_TextChanged);
            // 
            // richTextBox_xml
            // 
            this.richTextBox_xml.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_xml.Location = new System.Drawing.Point(487, 451);
            this.richTextBox_xml.Name = "richTextBox_xml";
            this.richTextBox_xml.Size = new System.Drawing.Size(829, 262);
            this.richTextBox_xml.TabIndex = 3;
            this.richTextBox_xml.Text = "";
            this.richTextBox_xml.MouseClick += new System.Windows.Forms.MouseEventHandler(this.richTextBox_xml_MouseClick);
            this.richTextBox_xml.TextChanged += new System.EventHandler(this.richTextBox_xml_TextChanged);
            // 
            // dataGridView_xml
            // 
            this.dataGridView_xml.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_xml.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_xml.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_xml.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_xml.Location = new System.Drawing.Point(1, 99);
            this.dataGridView_xml.Name = "dataGridView_xml";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_xml.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView_xml.Size = new System.Drawing.Size(1316, 309);
            this.dataGridView_xml.TabIndex = 4;
            this.dataGridView_xml.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_xml_CellClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.label1.Location = new System.Drawing.Point(7, 43);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Chọn XML";
            // 
            // richTextBox_xml_full
            // 
            this.richTextBox_xml_full.Location = new System.Drawing.Point(483, 112);
            this.richTextBox_xml_full.Name = "richTextBox_xml_full";
            this.richTextBox_xml_full.Size = new System.Drawing.Size(514, 268);
            this.richTextBox_xml_full.TabIndex = 6;
            this.richTextBox_xml_full.Text = "";
            this.richTextBox_xml_full.Visible = false;
            // 
            // lbl_xml_type
            // 
            this.lbl_xml_type.AutoSize = true;
            this.lbl_xml_type.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_xml_type.ForeColor = System.Drawing.Color.Blue;
            this.lbl_xml_type.Location = new System.Drawing.Point(170, 42);
            this.lbl_xml_type.Name = "lbl_xml_type";
            this.lbl_xml_type.Size = new System.Drawing.Size(0, 16);
            this.lbl_xml_type.TabIndex = 5;
            // 
            // button_save_xml
            // 
            this.button_save_xml.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save_xml.Location = new System.Drawing.Point(1240, 38);
            this.button_save_xml.Name = "button_save_xml";
            this.button_save_xml.Size = new System.Drawing.Size(75, 23);
            this.button_save_xml.TabIndex = 7;
            this.button_save_xml.Text = "Lưu file XML";
            this.button_save_xml.UseVisualStyleBackColor = true;
            this.button_save_xml.Click += new System.EventHandler(this.button_save_xml_Click);
            // 
            // button_save_change
            // 
            this.button_save_change.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_save_change.Location = new System.Drawing.Point(1159, 38);
            this.button_save_change.Name = "button_save_change";
            this.button_save_change.Size = new System.Drawing.Size(75, 23);
            this.button_save_change.TabIndex = 7;
            this.button_save_change.Text = "Lưu thay đổi";
            this.button_save_change.UseVisualStyleBackColor = true;
            this.button_save_change.Click += new System.EventHandler(this.button_save_change_Click);
            // 
            // textBox_ma_cskcb
            // 
            this.textBox_ma_cskcb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox_ma_cskcb.Location = new System.Drawing.Point(1273, 74);
            this.textBox_ma_cskcb.Name = "textBox_ma_cskcb";
            this.textBox_ma_cskcb.Size = new System.Drawing.Size(43, 20);
            this.textBox_ma_cskcb.TabIndex = 8;
            // 
            // richTextBox_test
            // 
            this.richTextBox_test.Location = new System.Drawing.Point(7, 110);
            this.richTextBox_test.Name = "richTextBox_test";
            this.richTextBox_test.Size = new System.Drawing.Size(471, 270);
            this.richTextBox_test.TabIndex = 9;
            this.richTextBox_test.Text = "";
            this.richTextBox_test.Visible = false;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(1218, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(99, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "HƯỚNG DẪN";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(-2, 80);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(161, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Hồ sơ theo dạng bảng";
            this.label3.Click += new System.EventHandler(this.label3_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Blue;
            this.label4.Location = new System.Drawing.Point(4, 432);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(186, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "Hồ sơ theo dạng BASE 64";
            this.label4.Click += new System.EventHandler(this.label2_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.Blue;
            this.label5.Location = new System.Drawing.Point(489, 432);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(146, 16);
            this.label5.TabIndex = 5;
            this.label5.Text = "Hồ sơ theo dạng list";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // txt_noi_dung_tim
            // 
            this.txt_noi_dung_tim.Location = new System.Drawing.Point(301, 77);
            this.txt_noi_dung_tim.Name = "txt_noi_dung_tim";
            this.txt_noi_dung_tim.Size = new System.Drawing.Size(215, 20);
            this.txt_noi_dung_tim.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(229, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(68, 13);
            this.label6.TabIndex = 11;
            this.label6.Text = "Tìm nội dung";
            // 
            // btn_tim_noi_dung
            // 
            this.btn_tim_noi_dung.Location = new System.Drawing.Point(520, 75);
            this.btn_tim_noi_dung.Name = "btn_tim_noi_dung";
            this.btn_tim_noi_dung.Size = new System.Drawing.Size(47, 23);
            this.btn_tim_noi_dung.TabIndex = 12;
            this.btn_tim_noi_dung.Text = "Tìm";
            this.btn_tim_noi_dung.UseVisualStyleBackColor = true;
            this.btn_tim_noi_dung.Click += new System.EventHandler(this.btn_tim_noi_dung_Click);
            // 
            // txt_ma_cchn
            // 
            this.txt_ma_cchn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_ma_cchn.Location = new System.Drawing.Point(778, 39);
            this.txt_ma_cchn.Name = "txt_ma_cchn";
            this.txt_ma_cchn.Size = new System.Drawing.Size(131, 20);
            this.txt_ma_cchn.TabIndex = 8;
            // 
            // chk_yl_kq
            // 
            this.chk_yl_kq.AutoSize = true;
            this.chk_yl_kq.Location = new System.Drawing.Point(165, 80);
            this.chk_yl_kq.Name = "chk_yl_kq";
            this.chk_yl_kq.Size = new System.Drawing.Size(60, 17);
            this.chk_yl_kq.TabIndex = 13;
            this.chk_yl_kq.Text = "YL>KQ";
            this.chk_yl_kq.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Ngày YL > ngày KQ"});
            this.comboBox1.Location = new System.Drawing.Point(977, 39);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(121, 21);
            this.comboBox1.TabIndex = 14;
            // 
            // btn_sua_loi
            // 
            this.btn_sua_loi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_sua_loi.Location = new System.Drawing.Point(1104, 38);
            this.btn_sua_loi.Name = "btn_sua_loi";
            this.btn_sua_loi.Size = new System.Drawing.Size(52, 23);
            this.btn_sua_loi.TabIndex = 15;
            this.btn_sua_loi.Text = "Sửa lỗi";
            this.btn_sua_loi.UseVisualStyleBackColor = true;
            this.btn_sua_loi.Click += new System.EventHandler(this.btn_sua_loi_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1208, 77);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(60, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Mã CSKCB";
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(930, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(48, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Nhóm lỗi";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(722, 42);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(55, 13);
            this.label9.TabIndex = 11;
            this.label9.Text = "Mã CCHN";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(573, 82);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(13, 13);
            this.label10.TabIndex = 11;
            this.label10.Text = "0";
            this.label10.Click += new System.EventHandler(this.label10_Click);
            // 
            // checkBox_auto_send
            // 
            this.checkBox_auto_send.AutoSize = true;
            this.checkBox_auto_send.Location = new System.Drawing.Point(1104, 76);
            this.checkBox_auto_send.Name = "checkBox_auto_send";
            this.checkBox_auto_send.Size = new System.Drawing.Size(76, 17);
            this.checkBox_auto_send.TabIndex = 16;
            this.checkBox_auto_send.Text = "Auto Send";
            this.checkBox_auto_send.UseVisualStyleBackColor = true;
            // 
            // dataGridView_3360
            // 
            this.dataGridView_3360.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_3360.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView_3360.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_3360.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView_3360.Location = new System.Drawing.Point(1, 99);
            this.dataGridView_3360.Name = "dataGridView_3360";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_3360.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView_3360.Size = new System.Drawing.Size(1314, 309);
            this.dataGridView_3360.TabIndex = 17;
            this.dataGridView_3360.Visible = false;
            // 
            // btnTao3360
            // 
            this.btnTao3360.Location = new System.Drawing.Point(943, 75);
            this.btnTao3360.Name = "btnTao3360";
            this.btnTao3360.Size = new System.Drawing.Size(69, 23);
            this.btnTao3360.TabIndex = 12;
            this.btnTao3360.Text = "Tạo 3360";
            this.btnTao3360.UseVisualStyleBackColor = true;
            this.btnTao3360.Click += new System.EventHandler(this.btnTao3360_Click);
            // 
            // richTextBox_XML3
            // 
            this.richTextBox_XML3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_XML3.Location = new System.Drawing.Point(1, 223);
            this.richTextBox_XML3.Name = "richTextBox_XML3";
            this.richTextBox_XML3.Size = new System.Drawing.Size(550, 139);
            this.richTextBox_XML3.TabIndex = 18;
            this.richTextBox_XML3.Text = "";
            this.richTextBox_XML3.Visible = false;
            // 
            // btnCopy
            // 
            this.btnCopy.Location = new System.Drawing.Point(1018, 75);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(69, 23);
            this.btnCopy.TabIndex = 12;
            this.btnCopy.Text = "COPY";
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click_1);
            // 
            // richTextBox_chu_ky
            // 
            this.richTextBox_chu_ky.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox_chu_ky.Location = new System.Drawing.Point(557, 223);
            this.richTextBox_chu_ky.Name = "richTextBox_chu_ky";
            this.richTextBox_chu_ky.Size = new System.Drawing.Size(749, 139);
            this.richTextBox_chu_ky.TabIndex = 18;
            this.richTextBox_chu_ky.Text = "";
            this.richTextBox_chu_ky.Visible = false;
            // 
            // Doc_XML_4750
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1318, 721);
            this.Controls.Add(this.richTextBox_chu_ky);
            this.Controls.Add(this.richTextBox_XML3);
            this.Controls.Add(this.dataGridView_3360);
            this.Controls.Add(this.checkBox_auto_send);
            this.Controls.Add(this.btn_sua_loi);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.chk_yl_kq);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnTao3360);
            this.Controls.Add(this.btn_tim_noi_dung);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txt_noi_dung_tim);
            this.Controls.Add(this.richTextBox_test);
            this.Controls.Add(this.txt_ma_cchn);
            this.Controls.Add(this.textBox_ma_cskcb);
            this.Controls.Add(this.button_save_change);
            this.Controls.Add(this.button_save_xml);
            this.Controls.Add(this.richTextBox_xml_full);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lbl_xml_type);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView_xml);
            this.Controls.Add(this.richTextBox_xml);
            this.Controls.Add(this.richTextBox_base64);
            this.Controls.Add(this.Cbo_XML);
            this.Controls.Add(this.button_nap);
            this.Controls.Add(this.textBox_file);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Doc_XML_4750";
            this.Text = "ĐỌC FILE XML 4750 - Tác giả - Cơ sở KCB Mẫu - 0900.000.000";
            this.Load += new System.EventHandler(this.Doc_XML_4750_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_xml)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_3360)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.TextBox textBox_file;
        private System.Windows.Forms.Button button_nap;
        private System.Windows.Forms.ComboBox Cbo_XML;
        private System.Windows.Forms.RichTextBox richTextBox_base64;
        private System.Windows.Forms.RichTextBox richTextBox_xml;
        private System.Windows.Forms.DataGridView dataGridView_xml;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RichTextBox richTextBox_xml_full;
        private System.Windows.Forms.Label lbl_xml_type;
        private System.Windows.Forms.Button button_save_xml;
        private System.Windows.Forms.Button button_save_change;
        private System.Windows.Forms.TextBox textBox_ma_cskcb;
        private System.Windows.Forms.RichTextBox richTextBox_test;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txt_noi_dung_tim;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_tim_noi_dung;
        private System.Windows.Forms.TextBox txt_ma_cchn;
        private System.Windows.Forms.CheckBox chk_yl_kq;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button btn_sua_loi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox checkBox_auto_send;
        private System.Windows.Forms.DataGridView dataGridView_3360;
        private System.Windows.Forms.Button btnTao3360;
        private System.Windows.Forms.RichTextBox richTextBox_XML3;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.RichTextBox richTextBox_chu_ky;
    }
}
