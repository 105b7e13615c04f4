/*
 * Loads a claim file rooted at GIAMDINHHS, whose FILEHOSO entries each carry one table as base64
 * text, shows one table at a time in a grid for editing, and writes the edited set out as a new
 * file. Data moves along an event chain: on selection a slot among xml01..xml15 is copied into
 * richTextBox_base64, decoded into richTextBox_xml, then parsed into dataGridView_xml with invalid
 * characters stripped. Saving a change rebuilds that table from the grid, re-encodes it into its
 * slot and restarts the chain; luu_xml then joins all slots into a "_OK.xml" file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Xml.Serialization;



namespace Doc_XML_4750
{
    public partial class Doc_XML_4750 : Form
    {
        /// <summary>
        /// Base64 text of each table found in the loaded file, one field per LOAIHOSO value XML1 to
        /// XML15; an empty string marks a table that is absent. Doc_xml_tu_file fills them,
        /// button_save_change_Click replaces the selected one, and Cbo_XML_SelectedIndexChanged and
        /// luu_xml read them.
        /// </summary>
        string xml01 = "", xml02 = "", xml03 = "", xml04 = "", xml05 = "", xml06 = "", xml07 = "", xml08 = "", xml09 = "", xml10 = "", xml11 = "", xml12 = "", xml13 = "", xml14 = "", xml15 = "";
        /// <summary>
        /// Running number for rows added to dataGridView_3360; each btnTao3360_Click increments it
        /// and then uses the new value to find the row it just added. Loading a new file does not
        /// reset it, so numbering continues across files.
        /// </summary>
        int stt=0;
        /// <summary>
        /// Loai_hs and Noi_dung_xml hold the LOAIHOSO and NOIDUNGFILE of the FILEHOSO being read
        /// and are cleared before each one, so values from the previous entry never carry over.
        /// MA_LK is set from row 0 of the grid after a load.
        /// </summary>
        String Loai_hs = "", Noi_dung_xml = "", MA_LK = "";
        public Doc_XML_4750()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Loads a file chosen by the user, wiping every slot and the per-file inputs first so that
        /// nothing from the previous file survives into the next save. When "Ngày YL &gt; ngày KQ"
        /// is chosen in comboBox1, the date correction and both save steps then run without further
        /// clicks, apart from one confirmation.
        /// </summary>
        private void button_nap_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "XML files (*.xml*)|*.xml*|All files (*.*)|*.*";
            // Cancelling the dialog returns before anything is cleared, so the file already loaded
            // and its slots stay intact.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            label10.Text = "";
            xml01 = "";
            xml02 = "";
            xml03 = "";
            xml04 = "";
            xml05 = "";
            xml06 = "";
            xml07 = "";
            xml08 = "";
            xml09 = "";
            xml10 = "";
            xml11 = "";
            xml12 = "";
            xml13 = "";
            xml14 = "";
            xml15 = "";
            // The signature box is cleared so that a file without CHUKYDONVI does not inherit the
            // previous file's signature when luu_xml writes the footer.
            richTextBox_chu_ky.Text = "";
            // Clearing the CCHN code and unticking chk_yl_kq turns off both quick edits in
            // dataGridView_xml_CellClick until the user sets them again for this file.
            txt_ma_cchn.Text = "";
            chk_yl_kq.Checked = false;
            
         // The file-save button stays disabled until button_save_change_Click re-enables it, so no
         // file can be written for this load before a table has been rebuilt from the grid.
         button_save_xml.Enabled = false;
            // Only the tables found in the new file are added back by Doc_xml_tu_file.
            Cbo_XML.Items.Clear();
            textBox_file.Text = openFileDialog.FileName;
            Doc_xml_tu_file();
            // The "Ngày YL > ngày KQ" mode runs a fixed pipeline: select XML 03, fix dates,
            // re-encode, save and copy out.
            if (comboBox1.Text == "Ngày YL > ngày KQ")
            {
                // If the file holds no "XML 03" item, setting SelectedItem leaves the current
                // selection unchanged, and the following steps act on the table already shown.
                Cbo_XML.SelectedItem = "XML 03";
                // The order matters: the correction edits only the grid, button_save_change then
                // encodes the grid back into xml03 and enables button_save_xml, and PerformClick
                // raises no Click on a disabled button, so saving the file has to come last.
                btn_sua_loi.PerformClick();
                button_save_change.PerformClick();
                // Choosing Cancel stops after the table has been saved into its slot, leaving no
                // new file written.
                if (MessageBox.Show("Hoàn thành", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    button_save_xml.PerformClick();
                    // This must build the same path luu_xml writes to, or the copy will not find
                    // the file.
                    String path1 = Path.ChangeExtension(textBox_file.Text, null) + "_OK.xml";
                    // The copy is named after the current time to the second; File.Copy without an
                    // overwrite flag throws when a file of that name already exists.
                    String path2 = @"D:\XML4750\Checkout\HIS\" + DateTime.Now.ToString("yyyMMddHHmmss") + "_OK.xml";
                    // File.Copy throws if the target folder is missing, and this handler does not
                    // catch it. With auto-send, button_save_xml has already made this copy.
                    if (!checkBox_auto_send.Checked)
                        System.IO.File.Copy(path1, path2);
                }
            }
        }
        // Đọc xml từ file
        public void Doc_xml_tu_file()
        {
            // buoc records how far the walk got; it is shown with the exception message, so a
            // failure can be traced to a step letter or number, or to the last table type read.
            string buoc = "";
            try
            {
                buoc = "A";
                XmlDocument Doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                Doc.XmlResolver = null;
                buoc = "B";
                Doc.Load(textBox_file.Text);
                buoc = "C";
                // The walk follows fixed names from the root down: GIAMDINHHS, then THONGTINHOSO,
                // then DANHSACHHOSO, then every child of DANHSACHHOSO and every child of those,
                // each of which is read as one FILEHOSO. Any other branch of the document is
                // ignored.
                foreach (XmlNode NodeChild in Doc.ChildNodes)
                {
                    buoc = "1";
                    if (NodeChild.Name == "GIAMDINHHS")
                    {
                        // CHUKYDONVI is looked up as a direct child of GIAMDINHHS; its whole
                        // markup is kept in richTextBox_chu_ky so luu_xml can put it back into the
                        // new file unchanged.
                        XmlNode nodeChuKyDV = NodeChild.SelectSingleNode("CHUKYDONVI");
                        if (nodeChuKyDV != null)
                        {
                            richTextBox_chu_ky.Text = nodeChuKyDV.OuterXml;

                            // local-name() matches SignatureValue under any namespace prefix and
                            // at any depth below CHUKYDONVI. Both messages here are warnings only;
                            // loading continues either way.
                            XmlNode signatureValueNode = nodeChuKyDV.SelectSingleNode(".//*[local-name()='SignatureValue']");
                            if (signatureValueNode == null)
                            {
                                MessageBox.Show("Có CHUKYDONVI nhưng thiếu SignatureValue");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Không tìm thấy CHUKYDONVI trong hồ sơ này!");
                        }
                        buoc = "2";
                        foreach (XmlNode Node in NodeChild.ChildNodes)
                        {
                            buoc = "4";
                            if (Node.Name == "THONGTINHOSO")
                            {
                                foreach (XmlNode nodeChild in Node.ChildNodes)
                                {
                                    buoc = "5";
                                    if (nodeChild.Name == "DANHSACHHOSO")
                                    {
                                        buoc = "6";
                                        foreach (XmlNode noidung in nodeChild.ChildNodes)
                                        {
                                            buoc = "7";
                                            foreach (XmlNode ND in noidung.ChildNodes)
                                            {
                                                Loai_hs = "";
                                                Noi_dung_xml = "";
                                                // The slot checks run after each child, so a table
                                                // is stored once both LOAIHOSO and a non-empty
                                                // NOIDUNGFILE have been seen, whichever order they
                                                // come in.
                                                foreach (XmlNode Node1 in ND.ChildNodes)
                                                {
                                                    if (Node1.Name == "LOAIHOSO")
                                                    {
                                                        Loai_hs = Node1.InnerText;
                                                    }
                                                    if (Node1.Name == "NOIDUNGFILE")
                                                    {
                                                        Noi_dung_xml = Node1.InnerText;
                                                    }
                                                    // LOAIHOSO must match exactly, e.g. "XML1" and not
                                                    // "XML01"; a type outside XML1 to XML15 is read but
                                                    // kept nowhere, so luu_xml will not write it.
                                                    if (Loai_hs == "XML1" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml01 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 01");
                                                    }
                                                    if (Loai_hs == "XML2" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml02 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 02");

                                                    }
                                                    if (Loai_hs == "XML3" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml03 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 03");
                                                    }
                                                    if (Loai_hs == "XML4" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml04 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 04");
                                                    }
                                                    if (Loai_hs == "XML5" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml05 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 05");
                                                    }

                                                    if (Loai_hs == "XML6" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml06 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 06");
                                                    }
                                                    if (Loai_hs == "XML7" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml07 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 07");
                                                    }
                                                    if (Loai_hs == "XML8" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml08 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 08");
                                                    }
                                                    if (Loai_hs == "XML9" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml09 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 09");
                                                    }
                                                    if (Loai_hs == "XML10" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml10 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 10");
                                                    }
                                                    if (Loai_hs == "XML11" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml11 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 11");
                                                    }
                                                    if (Loai_hs == "XML12" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml12 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 12");
                                                    }
                                                    if (Loai_hs == "XML13" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml13 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 13");
                                                    }
                                                    if (Loai_hs == "XML14" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml14 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 14");
                                                    }
                                                    if (Loai_hs == "XML15" && Noi_dung_xml != "")
                                                    {
                                                        buoc = Loai_hs;
                                                        xml15 = Noi_dung_xml;
                                                        Cbo_XML.Items.Add("XML 15");
                                                    }


                                                }


                                            }
                                        }

                                    }
                                }

                            }

                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Slots filled before the failure stay filled, so the combo still lists the tables
                // read up to that point.
                MessageBox.Show(buoc + " - " + ex.Message, "E001");
                richTextBox_xml.Text = ex.Message;
            }
            // Selecting "XML 01" starts the display chain: Cbo_XML_SelectedIndexChanged copies
            // xml01 into richTextBox_base64, whose TextChanged decodes it into richTextBox_xml,
            // whose TextChanged fills dataGridView_xml. The reads below rely on that grid already
            // being filled.
            Cbo_XML.Text = "XML 01";
            try
            {
                // MA_CSKCB taken from row 0 of XML 01 is later written into the MACSKCB header by
                // luu_xml. If XML 01 is missing or lacks these columns the lookup throws, only the
                // E40613052 message appears, and textBox_ma_cskcb keeps whatever it held before.
                textBox_ma_cskcb.Text = dataGridView_xml.Rows[0].Cells["MA_CSKCB"].Value.ToString();
                MA_LK = dataGridView_xml.Rows[0].Cells["MA_LK"].Value.ToString();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Mã lỗi E40613052");
            }

        }
        /// <summary>
        /// Copies the chosen slot into richTextBox_base64, which starts the decode and grid refill,
        /// and sets the caption and the save button text to name the table. The 3360 grid is hidden
        /// so the table grid shows, and saving the file is disabled again until this table's change
        /// is saved. An empty slot leaves the decoded text and the grid empty.
        /// </summary>
        private void Cbo_XML_SelectedIndexChanged(object sender, EventArgs e)
        {
            dataGridView_3360.Visible = false;
            button_save_xml.Enabled = false;
            // "XML Check-in" takes its content from the hidden richTextBox_xml_full instead of a
            // slot and leaves the save button text as it was.
            if (Cbo_XML.Text == "XML Check-in")
            {
                richTextBox_base64.Text = richTextBox_xml_full.Text;
                lbl_xml_type.Text = "Bảng chỉ tiêu dữ liệu về trạng thái khám bệnh, chữa bệnh";
            }
            if (Cbo_XML.Text == "XML 01")
            {
                richTextBox_base64.Text = xml01;
                lbl_xml_type.Text = "Bảng 1. Chỉ tiêu tổng hợp khám bệnh, chữa bệnh";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 02")
            {
                richTextBox_base64.Text = xml02;
                lbl_xml_type.Text = "Bảng 2. Chỉ tiêu chi tiết thuốc";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 03")
            {
                richTextBox_base64.Text = xml03;
                lbl_xml_type.Text = "Bảng 3. Chỉ tiêu chi tiết dịch vụ kỹ thuật và vật tư y tế";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 04")
            {
                richTextBox_base64.Text = xml04;
                lbl_xml_type.Text = "Bảng 4. Chỉ tiêu chi tiết dịch vụ cận lâm sàng";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 05")
            {
                richTextBox_base64.Text = xml05;
                lbl_xml_type.Text = "Bảng 5. Chỉ tiêu chi tiết diễn biến lâm sàng";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 06")
            {
                richTextBox_base64.Text = xml06;
                lbl_xml_type.Text = "Bảng 6. Chỉ tiêu hồ sơ bệnh án chăm sóc và điều trị HIV/AIDS";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 07")
            {
                richTextBox_base64.Text = xml07;
                lbl_xml_type.Text = "Bảng 7. Chỉ tiêu dữ liệu giấy ra viện";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 08")
            {
                richTextBox_base64.Text = xml08;
                lbl_xml_type.Text = "Bảng 8. Chỉ tiêu dữ liệu tóm tắt hồ sơ bệnh án";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 09")
            {
                richTextBox_base64.Text = xml09;
                lbl_xml_type.Text = "Bảng 9. Chỉ tiêu dữ liệu giấy chứng sinh";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 10")
            {
                richTextBox_base64.Text = xml10;
                lbl_xml_type.Text = "Bảng 10. Chỉ tiêu dữ liệu giấy chứng nhận nghỉ dưỡng thai";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 11")
            {
                richTextBox_base64.Text = xml11;
                lbl_xml_type.Text = "Bảng 11. Chỉ tiêu dữ liệu giấy chứng nhận nghỉ việc hưởng bảo hiểm xã hội";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 12")
            {
                richTextBox_base64.Text = xml12;
                lbl_xml_type.Text = "Bảng 12. Chỉ tiêu dữ liệu giám định y khoa";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 13")
            {
                richTextBox_base64.Text = xml13;
                lbl_xml_type.Text = "Bảng 13. Chỉ tiêu dữ liệu giấy chuyển tuyến khám bệnh, chữa bệnh bảo hiểm y tế";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 14")
            {
                richTextBox_base64.Text = xml14;
                lbl_xml_type.Text = "Bảng 14. Chỉ tiêu dữ liệu giấy hẹn khám lại";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
            if (Cbo_XML.Text == "XML 15")
            {
                richTextBox_base64.Text = xml15;
                lbl_xml_type.Text = "Bảng 15. Chỉ tiêu thông tin quản lý điều trị bệnh lao";
                button_save_change.Text = "Lưu " + Cbo_XML.Text;
            }
        }
        //Tách các chỉ tiêu xml
        public void tach_xml()
        {
            string xmlContent = "CHECKOUT";
            if (xmlContent == "CHECKOUT")
            {
                StringReader read = new StringReader(richTextBox_xml_full.Text);
                // Create new DataSet.
                DataSet ds1 = new DataSet();

                // Read xml data into the DataSet.

                ds1.ReadXml(read);
                DataTable file_hs = ds1.Tables["FILEHOSO"];
                foreach (DataRow row in file_hs.Rows)
                {
                    try
                    {
                        object[] array = row.ItemArray;
                        string LOAIHOSO = array[0].ToString();
                        string NOIDUNGFILE = array[1].ToString();
                        try
                        {
                            if (LOAIHOSO == "XML1")
                            {
                                xml01 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML2")
                            {
                                xml02 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML3")
                            {
                                xml03 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML4")
                            {
                                xml04 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML5")
                            {
                                xml05 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML6")
                            {
                                xml06 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML7")
                            {
                                xml07 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML8")
                            {
                                xml08 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML9")
                            {
                                xml09 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML10")
                            {
                                xml10 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML11")
                            {
                                xml11 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML12")
                            {
                                xml12 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML13")
                            {
                                xml13 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML14")
                            {
                                xml14 = NOIDUNGFILE;
                            }
                            if (LOAIHOSO == "XML15")
                            {
                                xml15 = NOIDUNGFILE;
                            }
                        }
                        catch
                        {

                        }
                    }
                    catch
                    {

                    }
                }
            }
        }
        //  Hàm kiểm tra ký tự lạ
        public void Kiem_Tra_Ky_Tu_La()
        {
            // Scans every data cell of dataGridView_xml for characters XML 1.0 does not allow,
            // removes them in place, appends each affected row's STT to label10 and shows one
            // warning listing all findings. The removals live only in the grid until
            // button_save_change_Click encodes them.
            string log = "";
            label10.Text = "";

            // RowCount includes the empty new-row placeholder at the bottom, so the loop stops at
            // rows - 2; with 3 data rows RowCount is 4 and rowIndex runs from 0 to 2.
            int rows = dataGridView_xml.RowCount;
            int columns = dataGridView_xml.ColumnCount;

            // Loop through each cell
            for (int rowIndex = 0; rowIndex <= rows - 2; rowIndex++)
            {
                for (int colIndex = 0; colIndex <= columns - 1; colIndex++)
                {
                    // Cells filled from the inferred DataSet hold strings or DBNull, and DBNull
                    // turns into an empty string here.
                    string rawValue = dataGridView_xml.Rows[rowIndex].Cells[colIndex].Value.ToString();

                    // Tìm ký tự không hợp lệ trong XML
                    List<char> invalidChars = FindInvalidXmlCharacters(rawValue);
                    if (invalidChars.Count > 0)
                    {
                        string cot = dataGridView_xml.Columns[colIndex].HeaderText;
                        // This local stt shadows the field; it stays "1" when the table has no STT
                        // column, in which case the lookup failure is swallowed and the row is
                        // still reported.
                        string stt = "1";
                        try
                        {
                            stt = dataGridView_xml.Rows[rowIndex].Cells["STT"].Value.ToString();
                        }
                        catch { }
                        label10.Text = label10.Text + "," + stt;
                        string log1 = "STT: " + stt + " - Phát hiện ký tự không hợp lệ ơ cột " + cot + ": " + string.Join("\n", invalidChars.ConvertAll(ch => $"\\u{(int)ch:X4} (decimal: {(int)ch})"));

                        log = log + log1 + "\r\n";
                        // Loại bỏ ký tự không hợp lệ
                        string cleanedInput = new string(rawValue.Where(IsValidXmlChar).ToArray());

                        dataGridView_xml.Rows[rowIndex].Cells[colIndex].Value = cleanedInput;
                    }
                    else
                    {
                    }
                }
            }

            if (log != "")
            {
                MessageBox.Show(log, "Cảnh báo ", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

        }
        //Hàm hỗ trợ kiểm tra ký tự lạ
        private List<char> FindInvalidXmlCharacters(string input)
        {
            // Returns every invalid character in the order met, repeats included, so a value
            // holding two form feeds gives a list of two.
            List<char> invalidChars = new List<char>();
            foreach (char ch in input)
            {
                if (!IsValidXmlChar(ch))
                {
                    invalidChars.Add(ch);
                }
            }
            return invalidChars;
        }
        private bool IsValidXmlChar(char ch)
        {
            // Accepts tab, line feed and carriage return, plus the ranges 0x20 to 0xD7FF and
            // 0xE000 to 0xFFFD from XML 1.0. UTF-16 surrogate halves (0xD800 to 0xDFFF) fall
            // outside, so a character stored as a surrogate pair is reported and removed as two
            // chars.
            return ch == 0x9 || ch == 0xA || ch == 0xD ||
                   (ch >= 0x20 && ch <= 0xD7FF) ||
                   (ch >= 0xE000 && ch <= 0xFFFD);
        }


        /// <summary>
        /// Runs on every change of richTextBox_xml, including text typed into it, so typing in that
        /// box rebuilds the grid on each change.
        /// </summary>
        private void richTextBox_xml_TextChanged(object sender, EventArgs e)
        {
            // Columns are cleared along with rows because each table type has its own column set.
            // Since the grid is rebuilt from scratch on every change, grid edits not yet saved
            // through button_save_change_Click are lost whenever this text changes.
            dataGridView_xml.Rows.Clear();
            dataGridView_xml.Columns.Clear();
            dataGridView_xml.Refresh();
            XML_TO_dataGridView();
            Kiem_Tra_Ky_Tu_La();
        }
        // Nhập xml vào dataGridView
        public void XML_TO_dataGridView()
        {
            // Single-record tables are read as they are; for list tables the outer wrapper tags
            // are stripped first so that the first inferred DataSet table is the repeated item.
            // For XML 03, removing CHITIEU_CHITIET_DVKT_VTYT leaves DSACH_CHI_TIET_DVKT as root
            // and each CHI_TIET_DVKT as one row. A selection not listed below leaves input empty
            // and the grid untouched.
            string input = "";
            if (Cbo_XML.Text == "XML 01" || Cbo_XML.Text == "XML 07" || Cbo_XML.Text == "XML 08"
                || Cbo_XML.Text == "XML 10" || Cbo_XML.Text == "XML 11"
                || Cbo_XML.Text == "XML 12" || Cbo_XML.Text == "XML 13" || Cbo_XML.Text == "XML 14")
            {
                input = richTextBox_xml.Text;

            }
            if (Cbo_XML.Text == "XML 02")
            {
                // These wrapper names must stay in step with the ones button_save_change_Click
                // writes, or a saved table will not read back as rows.
                input = richTextBox_xml.Text.Replace("<CHITIEU_CHITIET_THUOC>", "")
                                                       .Replace("</CHITIEU_CHITIET_THUOC>", "");

            }
            if (Cbo_XML.Text == "XML 03")
            {
                input = richTextBox_xml.Text.Replace("<CHITIEU_CHITIET_DVKT_VTYT>", "")
                                                       .Replace("</CHITIEU_CHITIET_DVKT_VTYT>", "");

            }
            if (Cbo_XML.Text == "XML 04")
            {
                input = richTextBox_xml.Text.Replace("<CHITIEU_CHITIET_DICHVUCANLAMSANG>", "")
                                                       .Replace("</CHITIEU_CHITIET_DICHVUCANLAMSANG>", "");

            }
            if (Cbo_XML.Text == "XML 05")
            {
                input = richTextBox_xml.Text.Replace("<CHITIEU_CHITIET_DIENBIENLAMSANG>", "")
                                                       .Replace("</CHITIEU_CHITIET_DIENBIENLAMSANG>", "");

            }
            if (Cbo_XML.Text == "XML 06")
            {
                input = richTextBox_xml.Text.Replace("<CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>", "")
                                                       .Replace("</CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>", "");

            }
            if (Cbo_XML.Text == "XML 09")
            {
                input = richTextBox_xml.Text.Replace("<CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH>", "")
                                                       .Replace("</CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH>", "");

            }
            if (Cbo_XML.Text == "XML 15")
            {
                input = richTextBox_xml.Text.Replace("<CHI_TIEU_DIEUTRI_BENHLAO>", "")
                                                       .Replace("</CHI_TIEU_DIEUTRI_BENHLAO>", "");

            }
            if (input != "")
            {
                // err marks the last step reached and is shown in the E40613053 message; the input
                // is also put on the clipboard so the XML that failed can be pasted and inspected.
                int err = 0;
                try
                {
                    err = 1;
                    DataSet ds = new DataSet();
                    err = 2;
                    StringReader theReader = new StringReader(input);
                    err = 3;
                    // ReadXml infers the schema from the data itself, so each column is an element
                    // name and values are read as text.
                    ds.ReadXml(theReader);
                    err = 4;
                    // Only the first table is shown; deeper nested elements would become further
                    // tables the grid does not display.
                    DataTable dt = ds.Tables[0];
                    err = 5;
                    err = 6;
                    try
                    {
                        foreach (DataColumn column in ds.Tables[0].Columns)
                        {
                            // Each column gets the element name as both Name and header;
                            // button_save_change_Click later uses Name as the tag, so these names
                            // decide the XML that gets written.
                            dataGridView_xml.Columns.Add(column.ColumnName, column.ColumnName);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failure while adding columns is reported, but adding rows is still
                        // attempted.
                        MessageBox.Show(ex.Message, "Mã lỗi E40613013");
                        MessageBox.Show(input);
                    }

                    err = 7;
                    try
                    {
                        foreach (DataRow row in dt.Rows)
                        {
                            // Values are placed by position from ItemArray, so they line up with
                            // the columns added above in the same order.
                            dataGridView_xml.Rows.Add(row.ItemArray);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message, "Mã lỗi E4061314");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("err = " + err + "\r\n" + ex.Message, "Mã lỗi E40613053");
                    Clipboard.SetText(input);
                }
            }
        }

        /// <summary>
        /// Rebuilds the selected table's XML text from dataGridView_xml, encodes it as UTF-8 base64
        /// into its slot and into richTextBox_base64. That text change re-runs the decode, grid
        /// refill and character check, so afterwards the grid shows exactly what was saved. It ends
        /// by enabling button_save_xml.
        /// </summary>
        private void button_save_change_Click(object sender, EventArgs e)
        {
            if (Cbo_XML.Text == "XML 01")
            {
                try
                {
                    string semUP1 = "";
                    // Single-record tables such as XML 01 write only row 0, one element per column
                    // in grid column order; any further rows are ignored.
                    semUP1 += "  " + "<TONG_HOP>" + "\n";
                    int col4 = dataGridView_xml.ColumnCount;
                    for (int j4 = 0; j4 <= col4 - 1; j4++)
                    {
                        string col_name = dataGridView_xml.Columns[j4].Name;
                        string so4 = dataGridView_xml.Rows[0].Cells[j4].Value.ToString();
                        // Values go inside CDATA so characters such as & and < need no escaping,
                        // while an empty value becomes a self-closing tag. A column MA_LK holding
                        // "A1" gives <MA_LK><![CDATA[A1]]></MA_LK>, and an empty one gives <MA_LK
                        // />.
                        string semUP114 = "    " + "<" + col_name + "><![CDATA[" + so4 + "]]></" + col_name + ">";
                        if (so4 == "")
                        {
                            semUP114 = "    " + "<" + col_name + " />";
                        }
                        semUP1 = semUP1 + semUP114 + "\n";
                    }

                    semUP1 += "  " + "</TONG_HOP>" + "\n";
                    // Encoding.UTF8.GetBytes adds no byte-order mark, so the stored base64 starts
                    // directly with the markup.
                    xml01 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP1));
                    richTextBox_base64.Text = xml01;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.ToString(), "E01.01");
                }
            }
            if (Cbo_XML.Text == "XML 02")
            {
                string semUP2 = "";
                semUP2 += "<CHITIEU_CHITIET_THUOC>" + "\n" + "       " + "<DSACH_CHI_TIET_THUOC>" + "\n";
                int col1 = dataGridView_xml.ColumnCount;
                // Rows.Count includes the new-row placeholder, so i1 stops at row1 - 2 and covers
                // data rows only: 2 data rows give a count of 3 and i1 values 0 and 1.
                int row1 = dataGridView_xml.Rows.Count;

                for (int i1 = 0; i1 <= row1 - 2; i1++)
                {
                    semUP2 += "           " + "<CHI_TIET_THUOC>" + "\n";

                    for (int j1 = 0; j1 <= col1 - 1; j1++)
                    {
                        // Every '3' character is removed from the column name before it becomes
                        // the tag; names without a '3' are written unchanged. XML 03 below does
                        // the same.
                        string col_name = dataGridView_xml.Columns[j1].Name.Replace("3", "");
                        string so1 = dataGridView_xml.Rows[i1].Cells[j1].Value.ToString();
                        string semUP21 = "               " + "<" + col_name + "><![CDATA[" + so1 + "]]></" + col_name + ">";
                        if (so1 == "")
                        {
                            semUP21 = "              " + "<" + col_name + " />";
                        }
                        semUP2 = semUP2 + semUP21 + "\n";
                    }

                    semUP2 += "           " + "</CHI_TIET_THUOC>" + "\n";
                }
                // The closing tags mirror the two opened above, giving wrapper, list and one item
                // element per data row.
                semUP2 += "       </DSACH_CHI_TIET_THUOC>\n</CHITIEU_CHITIET_THUOC>\n";

                xml02 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP2));
                richTextBox_base64.Text = xml02;
            }
            if (Cbo_XML.Text == "XML 03")
            {
                string semUP3 = "";
                semUP3 += "<CHITIEU_CHITIET_DVKT_VTYT>" + "\n" + "       " + "<DSACH_CHI_TIET_DVKT>" + "\n";
                int col3 = dataGridView_xml.ColumnCount;
                int row3 = dataGridView_xml.Rows.Count;
                for (int i3 = 0; i3 <= row3 - 1 - 1; i3++)
                {
                    semUP3 += "           " + "<CHI_TIET_DVKT>" + "\n";
                    for (int j3 = 0; j3 <= col3 - 1; j3++)
                    {
                        string col_name = dataGridView_xml.Columns[j3].Name.Replace("3", "");
                        // Unlike the other list tables, a cell whose value cannot be read is
                        // written as an empty self-closing tag instead of stopping the save.
                        string so = "";
                        try
                        {
                            so = dataGridView_xml.Rows[i3].Cells[j3].Value.ToString();
                        }
                        catch 
                        {
                        }
                        string semUP31 = "";

                        if (so != "")
                        {
                            semUP31 = "               " + "<" + col_name + "><![CDATA[" + so + "]]></" + col_name + ">";

                        }
                        if (so == "")
                        {
                            semUP31 = "              " + "<" + col_name + " />";
                        }
                        semUP3 = semUP3 + semUP31 + "\n";

                    }

                    semUP3 += "           " + "</CHI_TIET_DVKT>" + "\n";

                }
                semUP3 += "       </DSACH_CHI_TIET_DVKT>\n</CHITIEU_CHITIET_DVKT_VTYT>";
                xml03 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP3));
                richTextBox_base64.Text = xml03;
            }
            if (Cbo_XML.Text == "XML 04")
            {
                string semUP4 = "";
                // XML 04, 05, 06, 09 and 15 follow the XML 02 pattern with their own wrapper, list
                // and item tags, but keep column names unchanged.
                semUP4 += "<CHITIEU_CHITIET_DICHVUCANLAMSANG>" + "\n" + "   " + "<DSACH_CHI_TIET_CLS>" + "\n";
                int col4 = dataGridView_xml.ColumnCount;
                int row4 = dataGridView_xml.Rows.Count;
                for (int i4 = 0; i4 <= row4 - 1 - 1; i4++)
                {
                    semUP4 += "       " + "<CHI_TIET_CLS>" + "\n";
                    for (int j4 = 0; j4 <= col4 - 1; j4++)
                    {
                        string col_name = dataGridView_xml.Columns[j4].Name;
                        string so4 = dataGridView_xml.Rows[i4].Cells[j4].Value.ToString();
                        string semUP41 = "           " + "<" + col_name + "><![CDATA[" + so4 + "]]></" + col_name + ">";
                        if (so4 == "")
                        {
                            semUP41 = "          " + "<" + col_name + " />";
                        }
                        semUP4 = semUP4 + semUP41 + "\n";
                    }

                    semUP4 += "       " + "</CHI_TIET_CLS>" + "\n";

                }
                semUP4 += "       </DSACH_CHI_TIET_CLS>\n</CHITIEU_CHITIET_DICHVUCANLAMSANG>";
                xml04 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP4));
                richTextBox_base64.Text = xml04;
            }
            if (Cbo_XML.Text == "XML 05")
            {
                string semUP5 = "";
                semUP5 += "<CHITIEU_CHITIET_DIENBIENLAMSANG>" + "\n" + "   " + "<DSACH_CHI_TIET_DIEN_BIEN_BENH>" + "\n";
                int col5 = dataGridView_xml.ColumnCount;
                int row5 = dataGridView_xml.Rows.Count;
                for (int i5 = 0; i5 <= row5 - 1 - 1; i5++)
                {
                    semUP5 += "       " + "<CHI_TIET_DIEN_BIEN_BENH>" + "\n";
                    for (int j5 = 0; j5 <= col5 - 1; j5++)
                    {
                        string col_name = dataGridView_xml.Columns[j5].Name;
                        string so5 = dataGridView_xml.Rows[i5].Cells[j5].Value.ToString();
                        string semUP51 = "           " + "<" + col_name + "><![CDATA[" + so5 + "]]></" + col_name + ">";
                        if (so5 == "")
                        {
                            semUP51 = "          " + "<" + col_name + " />";
                        }
                        semUP5 = semUP5 + semUP51 + "\n";
                    }
                    semUP5 += "       " + "</CHI_TIET_DIEN_BIEN_BENH>" + "\n";

                }
                semUP5 += "       </DSACH_CHI_TIET_DIEN_BIEN_BENH>\n</CHITIEU_CHITIET_DIENBIENLAMSANG>";
                xml05 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP5));
                richTextBox_base64.Text = xml05;
            }
            if (Cbo_XML.Text == "XML 06")
            {
                string semUP6 = "";
                semUP6 += "<CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>" + "\n" + "   " + "<DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>" + "\n";
                int col6 = dataGridView_xml.ColumnCount;
                int row6 = dataGridView_xml.Rows.Count;
                for (int i6 = 0; i6 <= row6 - 1 - 1; i6++)
                {
                    semUP6 += "       " + "<HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>" + "\n";
                    for (int j6 = 0; j6 <= col6 - 1; j6++)
                    {
                        string col_name = dataGridView_xml.Columns[j6].Name;
                        string so6 = dataGridView_xml.Rows[i6].Cells[j6].Value.ToString();
                        string semUP61 = "           " + "<" + col_name + "><![CDATA[" + so6 + "]]></" + col_name + ">";
                        if (so6 == "")
                        {
                            semUP61 = "          " + "<" + col_name + " />";
                        }
                        semUP6 = semUP6 + semUP61 + "\n";
                    }
                    semUP6 += "       " + "</HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>" + "\n";

                }
                semUP6 += "       </DSACH_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>\n" + "</CHI_TIEU_HO_SO_BENH_AN_CHAM_SOC_VA_DIEU_TRI_HIV_AIDS>";
                xml06 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP6));
                richTextBox_base64.Text = xml06;
            }
            if (Cbo_XML.Text == "XML 07")
            {
                string semUP7 = "";
                // XML 07 and the later single-record tables follow the XML 01 pattern, each with
                // its own root tag.
                semUP7 += "   " + "<CHI_TIEU_DU_LIEU_GIAY_RA_VIEN>" + "\n";
                int col7 = dataGridView_xml.ColumnCount;
                for (int j7 = 0; j7 <= col7 - 1; j7++)
                {
                    string col_name = dataGridView_xml.Columns[j7].Name;
                    string so7 = dataGridView_xml.Rows[0].Cells[j7].Value.ToString();
                    string semUP71 = "    " + "<" + col_name + "><![CDATA[" + so7 + "]]></" + col_name + ">";
                    if (so7 == "")
                    {
                        semUP71 = "    " + "<" + col_name + " />";
                    }
                    semUP7 = semUP7 + semUP71 + "\n";
                }

                semUP7 += "   " + "</CHI_TIEU_DU_LIEU_GIAY_RA_VIEN>" + "\n";
                xml07 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP7));
                richTextBox_base64.Text = xml07;
            }
            if (Cbo_XML.Text == "XML 08")
            {
                string semUP8 = "";
                semUP8 += "  " + "<CHI_TIEU_DU_LIEU_TOM_TAT_HO_SO_BENH_AN>" + "\n";
                int col8 = dataGridView_xml.ColumnCount;
                for (int j8 = 0; j8 <= col8 - 1; j8++)
                {
                    string col_name = dataGridView_xml.Columns[j8].Name;
                    string so8 = dataGridView_xml.Rows[0].Cells[j8].Value.ToString();
                    string semUP81 = "    " + "<" + col_name + "><![CDATA[" + so8 + "]]></" + col_name + ">";
                    if (so8 == "")
                    {
                        semUP81 = "    " + "<" + col_name + " />";
                    }
                    semUP8 = semUP8 + semUP81 + "\n";
                }

                semUP8 += "  " + "</CHI_TIEU_DU_LIEU_TOM_TAT_HO_SO_BENH_AN>" + "\n";
                xml08 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP8));
                richTextBox_base64.Text = xml08;
            }
            if (Cbo_XML.Text == "XML 09")
            {
                string semUP9 = "";
                semUP9 += "<CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH>" + "\n" + "   " + "<DSACH_GIAYCHUNGSINH>" + "\n";
                int col9 = dataGridView_xml.ColumnCount;
                int row9 = dataGridView_xml.Rows.Count;
                for (int i9 = 0; i9 <= row9 - 1 - 1; i9++)
                {
                    semUP9 += "       " + "<DU_LIEU_GIAY_CHUNG_SINH>" + "\n";
                    for (int j9 = 0; j9 <= col9 - 1; j9++)
                    {
                        string col_name = dataGridView_xml.Columns[j9].Name;
                        string so9 = dataGridView_xml.Rows[i9].Cells[j9].Value.ToString();
                        string semUP91 = "           " + "<" + col_name + "><![CDATA[" + so9 + "]]></" + col_name + ">";
                        if (so9 == "")
                        {
                            semUP91 = "          " + "<" + col_name + " />";
                        }
                        semUP9 = semUP9 + semUP91 + "\n";

                    }

                    semUP9 += "       " + "</DU_LIEU_GIAY_CHUNG_SINH>" + "\n";
                }
                semUP9 += "       </DSACH_GIAYCHUNGSINH>\n" + "</CHI_TIEU_DU_LIEU_GIAY_CHUNG_SINH>";
                xml09 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP9));
                richTextBox_base64.Text = xml09;
            }
            if (Cbo_XML.Text == "XML 10")
            {
                string semUP10 = "";
                semUP10 += "  " + "<CHI_TIEU_DU_LIEU_GIAY_NGHI_DUONG_THAI>" + "\n";
                int col10 = dataGridView_xml.ColumnCount;
                for (int j10 = 0; j10 <= col10 - 1; j10++)
                {
                    string col_name = dataGridView_xml.Columns[j10].Name;
                    string so10 = dataGridView_xml.Rows[0].Cells[j10].Value.ToString();
                    string semUP101 = "    " + "<" + col_name + "><![CDATA[" + so10 + "]]></" + col_name + ">";
                    if (so10 == "")
                    {
                        semUP101 = "    " + "<" + col_name + " />";
                    }
                    semUP10 = semUP10 + semUP101 + "\n";
                }
                semUP10 += "  " + "</CHI_TIEU_DU_LIEU_GIAY_NGHI_DUONG_THAI>" + "\n";
                xml10 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP10));
                richTextBox_base64.Text = xml10;
            }
            if (Cbo_XML.Text == "XML 11")
            {
                string semUP11 = "";
                semUP11 += "  " + "<CHI_TIEU_DU_LIEU_GIAY_CHUNG_NHAN_NGHI_VIEC_HUONG_BAO_HIEM_XA_HOI>" + "\n";
                int col11 = dataGridView_xml.ColumnCount;
                for (int j11 = 0; j11 <= col11 - 1; j11++)
                {
                    string col_name = dataGridView_xml.Columns[j11].Name;
                    string so11 = dataGridView_xml.Rows[0].Cells[j11].Value.ToString();
                    string semUP111 = "    " + "<" + col_name + "><![CDATA[" + so11 + "]]></" + col_name + ">";
                    if (so11 == "")
                    {
                        semUP111 = "    " + "<" + col_name + " />";
                    }
                    semUP11 = semUP11 + semUP111 + "\n";
                }
                semUP11 += "  " + "</CHI_TIEU_DU_LIEU_GIAY_CHUNG_NHAN_NGHI_VIEC_HUONG_BAO_HIEM_XA_HOI>" + "\n";
                xml11 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP11));
                richTextBox_base64.Text = xml11;
            }
            if (Cbo_XML.Text == "XML 12")
            {
                string semUP12 = "";
                semUP12 += "  " + "<CHI_TIEU_GIAM_DINH_Y_KHOA>" + "\n";
                int col12 = dataGridView_xml.ColumnCount;
                for (int j12 = 0; j12 <= col12 - 1; j12++)
                {
                    string col_name = dataGridView_xml.Columns[j12].Name;
                    string so12 = dataGridView_xml.Rows[0].Cells[j12].Value.ToString();
                    string semUP121 = "    " + "<" + col_name + "><![CDATA[" + so12 + "]]></" + col_name + ">";
                    if (so12 == "")
                    {
                        semUP121 = "    " + "<" + col_name + " />";
                    }
                    semUP12 = semUP12 + semUP121 + "\n";
                }
                semUP12 += "  " + "</CHI_TIEU_GIAM_DINH_Y_KHOA>" + "\n";
                xml12 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP12));
                richTextBox_base64.Text = xml12;
            }
            if (Cbo_XML.Text == "XML 13")
            {
                string semUP13 = "";
                semUP13 += "  " + "<CHI_TIEU_GIAYCHUYENTUYEN>" + "\n";
                int col13 = dataGridView_xml.ColumnCount;
                for (int j13 = 0; j13 <= col13 - 1; j13++)
                {
                    string col_name = dataGridView_xml.Columns[j13].Name;
                    string so13 = dataGridView_xml.Rows[0].Cells[j13].Value.ToString();
                    string semUP131 = "    " + "<" + col_name + "><![CDATA[" + so13 + "]]></" + col_name + ">";
                    if (so13 == "")
                    {
                        semUP131 = "    " + "<" + col_name + " />";
                    }
                    semUP13 = semUP13 + semUP131 + "\n";
                }
                semUP13 += "  " + "</CHI_TIEU_GIAYCHUYENTUYEN>" + "\n";
                xml13 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP13));
                richTextBox_base64.Text = xml13;
            }
            if (Cbo_XML.Text == "XML 14")
            {
                string semUP14 = "";
                semUP14 += "  " + "<CHI_TIEU_GIAYHEN_KHAMLAI>" + "\n";
                int col14 = dataGridView_xml.ColumnCount;
                for (int j14 = 0; j14 <= col14 - 1; j14++)
                {
                    string col_name = dataGridView_xml.Columns[j14].Name;
                    string so14 = dataGridView_xml.Rows[0].Cells[j14].Value.ToString();
                    string semUP141 = "    " + "<" + col_name + "><![CDATA[" + so14 + "]]></" + col_name + ">";
                    if (so14 == "")
                    {
                        semUP141 = "    " + "<" + col_name + " />";
                    }
                    semUP14 = semUP14 + semUP141 + "\n";
                }
                semUP14 += "  " + "</CHI_TIEU_GIAYHEN_KHAMLAI>" + "\n";
                xml14 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP14));
                richTextBox_base64.Text = xml14;
            }
            if (Cbo_XML.Text == "XML 15")
            {
                string semUP6 = "";
                semUP6 += "<CHI_TIEU_DIEUTRI_BENHLAO>" + "\n" + "   " + "<DSACH_CHITIET_DIEUTRI_BENHLAO>" + "\n";
                int col6 = dataGridView_xml.ColumnCount;
                int row6 = dataGridView_xml.Rows.Count;
                for (int i6 = 0; i6 <= row6 - 1 - 1; i6++)
                {
                    semUP6 += "       " + "<CHITIET_DIEUTRI_BENHLAO>" + "\n";
                    for (int j6 = 0; j6 <= col6 - 1; j6++)
                    {
                        string col_name = dataGridView_xml.Columns[j6].Name;
                        string so6 = dataGridView_xml.Rows[i6].Cells[j6].Value.ToString();
                        string semUP61 = "           " + "<" + col_name + "><![CDATA[" + so6 + "]]></" + col_name + ">";
                        if (so6 == "")
                        {
                            semUP61 = "          " + "<" + col_name + " />";
                        }
                        semUP6 = semUP6 + semUP61 + "\n";
                    }
                    semUP6 += "       " + "</CHITIET_DIEUTRI_BENHLAO>" + "\n";

                }
                semUP6 += "       </DSACH_CHITIET_DIEUTRI_BENHLAO>\n" + "</CHI_TIEU_DIEUTRI_BENHLAO>";
                xml15 = Convert.ToBase64String(Encoding.UTF8.GetBytes(semUP6));
                richTextBox_base64.Text = xml15;
            }
            // Reached after any branch, even when none matched the current selection.
            button_save_xml.Enabled = true;
        }
        /// <summary>
        /// Every change of the base64 box, whether from a selection or from saving a change, is
        /// decoded as UTF-8 into richTextBox_xml, whose own TextChanged then rebuilds the grid.
        /// </summary>
        private void richTextBox_base64_TextChanged(object sender, EventArgs e)
        {
            // A leading UTF-8 byte-order mark is dropped from the decoded text.
            richTextBox_xml.Text = Encoding.UTF8.GetString(Convert.FromBase64String(richTextBox_base64.Text)).TrimStart('\uFEFF');
        }


        private void button_save_xml_Click(object sender, EventArgs e)
        {
            // The file reflects the slots as they are now; tables never saved through
            // button_save_change_Click are written exactly as loaded.
            luu_xml();
            // With auto-send, the file is copied out after confirmation using the same naming as
            // in button_nap_Click. Selecting XML 03 first reloads that table into the grid.
            if (checkBox_auto_send.Checked)
            {
                Cbo_XML.SelectedItem = "XML 03";
                if (MessageBox.Show("Hoàn thành", "THÔNG BÁO", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    // path1 has to match the name luu_xml just wrote; File.Copy does not
                    // overwrite, so it throws when a file with the same time-based name already
                    // exists in the target folder.
                    String path1 = Path.ChangeExtension(textBox_file.Text, null) + "_OK.xml";
                    String path2 = @"D:\XML4750\Checkout\HIS\" + DateTime.Now.ToString("yyyMMddHHmmss") + "_OK.xml";
                    System.IO.File.Copy(path1, path2);
                }

            }
        }

        /// <summary>
        /// Writes the claim file from the header, one FILEHOSO per non-empty slot in order
        /// XML1..XML15, and the footer. The result goes next to the source file, named after it
        /// with "_OK.xml" in place of its extension.
        /// </summary>
        public void luu_xml()
        {

            // MACSKCB comes from textBox_ma_cskcb, NGAYLAP is today's date as yyyyMMdd, and
            // SOLUONGHOSO is fixed at 1 because exactly one HOSO is written.
            string pHEADER = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" +
            "<GIAMDINHHS>\n" +
            "<THONGTINDONVI>\n" +
            "<MACSKCB>" + textBox_ma_cskcb.Text + "</MACSKCB>\n" +
            "</THONGTINDONVI>\n" +
            "<THONGTINHOSO>\n" +
            "<NGAYLAP>" + DateTime.Now.ToString("yyyyMMdd") + "</NGAYLAP>\n" +
            "<SOLUONGHOSO>1</SOLUONGHOSO>\n" +
            "<DANHSACHHOSO>\n" +
            "<HOSO>\n";
            string pFOOTER = "</HOSO></DANHSACHHOSO></THONGTINHOSO>";
            // The signature block is copied verbatim from the loaded file; when none was found, an
            // empty CHUKYDONVI element is written so the element is still present.
            if (!string.IsNullOrEmpty(richTextBox_chu_ky.Text))
            {
                pFOOTER += richTextBox_chu_ky.Text;
            }
            else
            {
                // Default <CHUKYDONVI> node if richTextBox_chu_ky is empty
                pFOOTER += "<CHUKYDONVI></CHUKYDONVI>";
            }
            pFOOTER += "</GIAMDINHHS>";
            // Tạo file xml mới
            string hs_list = "";
            // XML1 is written even when xml01 is empty; every other table is written only when its
            // slot is non-empty, each preceded by a CRLF.
            string pxml1 = "<FILEHOSO>\r\n" +
                              "<LOAIHOSO>XML1</LOAIHOSO>\r\n" +
                              "<NOIDUNGFILE>" + xml01 + "</NOIDUNGFILE>\r\n" +
                              "</FILEHOSO>";


            string pxml2 = "";
            if (xml02 != "")
            {
                pxml2 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML2</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml02 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml3 = "";
            if (xml03 != "")
            {
                pxml3 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML3</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml03 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml4 = "";
            if (xml04 != "")
            {
                pxml4 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML4</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml04 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml5 = "";
            if (xml05 != "")
            {
                pxml5 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML5</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml05 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml6 = "";
            if (xml06 != "")
            {
                pxml6 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML6</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml06 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml7 = "";
            if (xml07 != "")
            {
                pxml7 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML7</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml07 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml8 = "";
            if (xml08 != "")
            {
                pxml8 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML8</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml08 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml9 = "";
            if (xml09 != "")
            {
                pxml9 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML9</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml09 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml10 = "";
            if (xml10 != "")
            {
                pxml10 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML10</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml10 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml11 = "";
            if (xml11 != "")
            {
                pxml11 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML11</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml11 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml12 = "";
            if (xml12 != "")
            {
                pxml12 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML12</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml12 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml13 = "";
            if (xml13 != "")
            {
                pxml13 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML13</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml13 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml14 = "";
            if (xml14 != "")
            {
                pxml14 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML14</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml14 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }

            string pxml15 = "";
            if (xml15 != "")
            {
                pxml15 = "\r\n" +
                      "<FILEHOSO>\r\n" +
                      "<LOAIHOSO>XML15</LOAIHOSO>\r\n" +
                      "<NOIDUNGFILE>" + xml15 + "</NOIDUNGFILE>\r\n" +
                      "</FILEHOSO>";
            }
            // Joining in fixed order lists the tables XML1 to XML15 in the output, whatever order
            // they had in the source file.
            hs_list = pxml1 + pxml2 + pxml3 + pxml4 + pxml5 + pxml6 + pxml7 + pxml8 + pxml9 + pxml10 + pxml11 +
                      pxml12 + pxml13 + pxml14 + pxml15;

            // The text is kept in the hidden richTextBox_test and written to disk from there.
            richTextBox_test.Text = pHEADER + hs_list + pFOOTER;
            // FileMode.Create replaces any existing file of that name. ChangeExtension with null
            // drops the extension, so "hoso.xml" becomes "hoso_OK.xml" in the same folder. A
            // StreamWriter using Encoding.UTF8 writes a byte-order mark before the declaration.
            FileStream fs4 = new FileStream(Path.ChangeExtension(textBox_file.Text, null) + "_OK.xml", System.IO.FileMode.Create);
            StreamWriter sw4 = new StreamWriter(fs4, Encoding.UTF8);
            sw4.Write(richTextBox_test.Text);
            sw4.Flush();
            sw4.Close();
        }

        private void label2_Click(object sender, EventArgs e)
        {
            MessageBox.Show("- B1: Bấm [Nạp XML] để mở file xml cần sửa XML\r\n- B2: Chọn HS cần sửa trong [Chọn XML]\r\n- B3: Sửa nội dụng XML trong dữ liệu ô dưới cùng trong mục [Hồ sơ theo dạng bảng]\r\n- B4: Sau khi sửa xong bấm [Lưu thay đổi] để áp dụng các thay đổi của XML đang chọn \r\n- B5: Bầm [Lưu file XML] để xuất ra file XML mới đã thay đổi, file mới sẽ có thêm đuôi OK ở trên file cùng thư mục", "Hướng dẫn sửa hồ sơ");
        }



        //  CÁC HÀM SỬA LÕI NHỎ
        private void btn_tim_noi_dung_Click(object sender, EventArgs e)
        {
            // Selects every cell whose text contains the search text and scrolls so the last
            // matching row is the first one displayed. IndexOf is case-sensitive and uses the
            // current culture; an empty search text matches every cell.
            dataGridView_xml.ClearSelection();
            int rowCount = dataGridView_xml.RowCount;
            int colCount = dataGridView_xml.ColumnCount;
            // The rowCount - 2 bound skips the new-row placeholder, as in the other row loops.
            for (int rowIndex = 0; rowIndex <= rowCount - 2; rowIndex++)
            {
                for (int colIndex = 0; colIndex <= colCount - 1; colIndex++)
                {
                    string so18 = dataGridView_xml.Rows[rowIndex].Cells[colIndex].Value.ToString();
                    if (so18.IndexOf(txt_noi_dung_tim.Text) != -1)
                    {
                        dataGridView_xml.FirstDisplayedScrollingRowIndex = rowIndex;
                        dataGridView_xml.Rows[rowIndex].Cells[colIndex].Selected = true;
                    }
                }
            }
        }



        /// <summary>
        /// Reloads the grid from richTextBox_xml, dropping grid edits not yet saved; unlike the
        /// text-change path it runs no character check.
        /// </summary>
        private void label3_Click(object sender, EventArgs e)
        {
            dataGridView_xml.Rows.Clear();
            dataGridView_xml.Columns.Clear();
            dataGridView_xml.Refresh();
            XML_TO_dataGridView();
        }

        /// <summary>
        /// Applies quick edits to the clicked row as soon as any of its cells is clicked, changing
        /// only the grid. Any failure, including a click on the header row whose index is -1, is
        /// swallowed by the outer catch.
        /// </summary>
        private void dataGridView_xml_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DataGridViewRow row = dataGridView_xml.Rows[e.RowIndex];

                if (Cbo_XML.Text != "XML 14" && Cbo_XML.Text != "XML 13")
                {
                    // Freezing STT keeps it visible while scrolling sideways; XML 13 and XML 14
                    // are left out of this.
                    dataGridView_xml.Columns["STT"].Frozen = true;
                }
                //Thêm thông tin người thực hiện
                if (Cbo_XML.Text == "XML 03" && txt_ma_cchn.Text != "")
                {

                    string NGAY_YL1 = "";
                    try
                    {
                        // With XML 03 shown and a CCHN code entered, NGUOI_THUC_HIEN takes that
                        // code and NGAY_KQ becomes NGAY_TH_YL plus 5 minutes: a time ending 1230
                        // gives one ending 1235, and 2358 rolls over to 0003 of the next day. The
                        // code is set before parsing, so it stays even when the date fails to
                        // parse.
                        NGAY_YL1 = row.Cells["NGAY_TH_YL"].Value.ToString();
                        row.Cells["NGUOI_THUC_HIEN"].Value = txt_ma_cchn.Text;

                        DateTime tgian = DateTime.ParseExact(NGAY_YL1, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddMinutes(5);
                        row.Cells["NGAY_KQ"].Value = tgian.ToString("yyyyMMddHHmm");
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Lỗi E2: " + ex.Message, "Thông báo");
                    }
                }
                //Dat ngay thuc hien = NGAY_YL + 5p, ngay ket qua = NGAY_YL + 10p
                if (chk_yl_kq.Checked)
                {

                    // When chk_yl_kq is ticked this runs after the block above, so on XML 03 its
                    // NGAY_KQ of NGAY_YL plus 10 minutes replaces the value just set. A parse
                    // failure here has no handler of its own and ends silently in the outer catch.
                    string NGAY_YL1 = row.Cells["NGAY_YL"].Value.ToString();
                    DateTime tgian1 = DateTime.ParseExact(NGAY_YL1, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddMinutes(5);
                    DateTime tgian2 = DateTime.ParseExact(NGAY_YL1, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddMinutes(10);
                    row.Cells["NGAY_TH_YL"].Value = tgian1.ToString("yyyyMMddHHmm");
                    row.Cells["NGAY_KQ"].Value = tgian2.ToString("yyyyMMddHHmm");
                }
            }
            catch { }
        }

        private void Doc_XML_4750_Load(object sender, EventArgs e)
        {
            // The summary columns must exist before btnTao3360_Click creates rows, since new rows
            // take their cells from the grid's columns.
            CreateColumnsFor3360();
        }
        public void ThemCot3360()
        {
            dataGridView_3360.Columns.Clear();

            string[] columnNames = {"STT", "MA_BN", "HO_TEN", "NGAY_SINH", "GIOI_TINH", "DIA_CHI", "MA_THE", "MA_DKBD",
             "GT_THE_TU", "GT_THE_DEN", "MA_BENH", "MA_BENHKHAC", "MA_LYDO_VVIEN", "MA_NOI_CHUYEN",
             "NGAY_VAO", "NGAY_RA", "SO_NGAY_DTRI", "KET_QUA_DTRI", "TINH_TRANG_RV", "T_TONGCHI", "T_XN", "T_CDHA",
             "T_THUOC", "T_MAU", "T_PTTT", "T_VTYT", "T_DVKT_TYLE", "T_THUOC_TYLE", "T_VTYT_TYLE", "T_KHAM", "T_GIUONG", "T_VCHUYEN",
             "T_BNTT", "T_BHTT", "T_NGOAIDS", "MA_KHOA", "NAM_QT", "THANG_QT", "MA_KHUVUC", "MA_LOAIKCB", "MA_CSKCB",
             "T_NGUONKHAC" };

            foreach (string colName in columnNames)
            {
                dataGridView_3360.Columns.Add(colName, colName);
            }
        }

        private void richTextBox_xml_MouseClick(object sender, MouseEventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {
            dataGridView_xml.Rows.Clear();
            dataGridView_xml.Columns.Clear();
            dataGridView_xml.Refresh();
            XML_TO_dataGridView();
        }

        private void btn_sua_loi_Click(object sender, EventArgs e)
        {
            // Resets NGAY_TH_YL to NGAY_YL plus 5 minutes and NGAY_KQ to NGAY_YL plus 10 minutes
            // in every data row whose three dates are out of order. Rows with MA_NHOM "10" or any
            // empty date are left alone. The STTs of changed rows, each followed by "-", end up in
            // label10; the fixes stay in the grid until button_save_change_Click.
            label10.Text = "";
            int rowCount = dataGridView_xml.RowCount;
            string sInput = "";
            for (int rowIndex = 0; rowIndex <= rowCount - 2; rowIndex++)
            {

                try
                {
                    // A row lacking one of these columns, or holding an unparsable value, shows
                    // Lỗi E2 and the loop goes on with the next row.
                    string MA_NHOM = dataGridView_xml.Rows[rowIndex].Cells["MA_NHOM"].Value.ToString();
                    if (MA_NHOM != "10")
                    {
                        string NGAY_YL = dataGridView_xml.Rows[rowIndex].Cells["NGAY_YL"].Value.ToString();
                        string NGAY_TH_YL = dataGridView_xml.Rows[rowIndex].Cells["NGAY_TH_YL"].Value.ToString();
                        string NGAY_KQ = dataGridView_xml.Rows[rowIndex].Cells["NGAY_KQ"].Value.ToString();
                        if (NGAY_YL != "" && NGAY_TH_YL != "" && NGAY_KQ != "")
                        {
                            // label10 shows the row being checked while the loop runs and is
                            // replaced by the STT list at the end.
                            label10.Text = rowIndex.ToString();
                            // Comparing yyyyMMddHHmm strings as numbers orders them in time
                            // because the fields run from year down to minute at fixed width. With
                            // the same date part, NGAY_YL ending 1200, NGAY_TH_YL ending 1150 and
                            // NGAY_KQ ending 1300 trip t1 > t2, so NGAY_TH_YL becomes ending 1205
                            // and NGAY_KQ ending 1210.
                            double t1 = double.Parse(NGAY_YL);
                            double t2 = double.Parse(NGAY_TH_YL);
                            double t3 = double.Parse(NGAY_KQ);
                            if (t2 > t3 || t1 > t2 || t1 > t3)
                            {
                                sInput = sInput + dataGridView_xml.Rows[rowIndex].Cells["STT"].Value.ToString() + "-";
                                DateTime tgian1 = DateTime.ParseExact(NGAY_YL, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddMinutes(5);
                                DateTime tgian2 = DateTime.ParseExact(NGAY_YL, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture).AddMinutes(10);
                                dataGridView_xml.Rows[rowIndex].Cells["NGAY_TH_YL"].Value = tgian1.ToString("yyyyMMddHHmm");
                                dataGridView_xml.Rows[rowIndex].Cells["NGAY_KQ"].Value = tgian2.ToString("yyyyMMddHHmm");
                            }
                        }
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show("Lỗi E2: " + ex.Message, "Thông báo");
                }
            }
            label10.Text = sInput;
        }

        private void label10_Click(object sender, EventArgs e)
        {

        }
        //Hàm tạo cột cho dataGridView_3360
        private void CreateColumnsFor3360()
        {
            // These names are the summary row's columns: XuLy_3360_XML01 fills most of them from
            // XML 01 elements and XuLy_3360_XML03 adds group totals into some T_ columns.
            string[] columnNames = {
        "STT", "MA_BN", "HO_TEN", "NGAY_SINH", "GIOI_TINH", "DIA_CHI", "MA_THE", "MA_DKBD",
        "GT_THE_TU", "GT_THE_DEN", "MA_BENH", "MA_BENHKHAC", "MA_LYDO_VVIEN", "MA_NOI_CHUYEN",
        "NGAY_VAO", "NGAY_RA", "SO_NGAY_DTRI", "KET_QUA_DTRI", "TINH_TRANG_RV", "T_TONGCHI", "T_XN", "T_CDHA",
        "T_THUOC", "T_MAU", "T_PTTT", "T_VTYT", "T_DVKT_TYLE", "T_THUOC_TYLE", "T_VTYT_TYLE", "T_KHAM", "T_GIUONG", "T_VCHUYEN",
        "T_BNTT", "T_BHTT", "T_NGOAIDS", "MA_KHOA", "NAM_QT", "THANG_QT", "MA_KHUVUC", "MA_LOAIKCB", "MA_CSKCB",
        "T_NGUONKHAC"
    };
            // Tạo các cột nếu chưa có
            if (dataGridView_3360.Columns.Count == 0)
            {
                // Columns are created only when the grid has none, so a repeated call adds
                // nothing, and each column holds strings.
                foreach (string colName in columnNames)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.Name = colName;
                    col.HeaderText = colName;
                    col.ValueType = typeof(string);
                    dataGridView_3360.Columns.Add(col);
                }
            }
            if (dataGridView_3360.Columns.Count > 0)
                dataGridView_3360.RowHeadersVisible = false;
        }
        private void btnTao3360_Click(object sender, EventArgs e)
        {


            // Parse XML03 để lấy giá trị
            richTextBox_XML3.Text = Encoding.UTF8.GetString(Convert.FromBase64String(xml03)).TrimStart('\uFEFF');
            // Adds one summary row per click: the row gets the next stt, XML 01 fills it and XML
            // 03 adds group totals to it. XML 03 is decoded straight from xml03, but XML 01 is
            // read from richTextBox_xml, so XML 01 must be the selected table when the button is
            // pressed.
            dataGridView_3360.Visible = true;
            stt++;
            DataGridViewRow newRow3 = new DataGridViewRow();
            newRow3.CreateCells(dataGridView_3360);
            // Set STT
            newRow3.Cells[dataGridView_3360.Columns[0].Index].Value = stt.ToString();
            // Thêm hàng mới vào DataGridView
            dataGridView_3360.Rows.Add(newRow3);
            // Both helpers find the row by its STT text, so the row has to be added before they
            // run.
            XuLy_3360_XML01(stt.ToString());
            XuLy_3360_XML03(stt.ToString());
        }
        private void XuLy_3360_XML01(string stt)
        {
            try
            {
                // If richTextBox_xml holds a table other than XML 01, no TONG_HOP element is found
                // and the method returns, leaving the row with only its STT.
                string xmlInput = richTextBox_xml.Text.Trim();
                if (string.IsNullOrWhiteSpace(xmlInput))
                {
                    MessageBox.Show("Chưa có dữ liệu XML trong RichTextBox");
                    return;
                }

                var doc = System.Xml.Linq.XDocument.Parse(xmlInput);
                var chiTiet = doc.Descendants("TONG_HOP").FirstOrDefault();
                if (chiTiet == null) return;

                var newRow = dataGridView_3360.Rows
                    .Cast<DataGridViewRow>()
                    .FirstOrDefault(r => r.Cells["STT"].Value?.ToString() == stt);

                if (newRow == null) return;

                foreach (DataGridViewColumn col in dataGridView_3360.Columns)
                {
                    string colName = col.Name;
                    if (colName == "STT") continue;

                    System.Xml.Linq.XElement found = null;

                    // Most columns read the XML 01 element of the same name; these lines map the
                    // columns whose names differ, e.g. MA_THE from MA_THE_BHYT. KET_QUA_DTRI feeds
                    // both TINH_TRANG_RV here and the KET_QUA_DTRI column through the default
                    // branch.
                    if (colName == "T_BNTT") found = chiTiet.Element("T_BNCCT");
                    else if (colName == "MA_THE") found = chiTiet.Element("MA_THE_BHYT");
                    else if (colName == "MA_BENH") found = chiTiet.Element("MA_BENH_CHINH");
                    else if (colName == "MA_BENHKHAC") found = chiTiet.Element("MA_BENH_KT");
                    else if (colName == "MA_LYDO_VVIEN") found = chiTiet.Element("MA_DOITUONG_KCB");
                    else if (colName == "T_TONGCHI") found = chiTiet.Element("T_TONGCHI_BV");
                    else if (colName == "MA_LOAIKCB") found = chiTiet.Element("MA_LOAI_KCB");
                    else if (colName == "TINH_TRANG_RV") found = chiTiet.Element("KET_QUA_DTRI");
                    else found = chiTiet.Element(colName);

                    // A missing element yields an empty string rather than null.
                    string value = found?.Value.Trim() ?? "";

                    if (colName.Equals("NGAY_SINH", StringComparison.OrdinalIgnoreCase))
                    {
                        // Only the first 8 characters are kept, so a 12-character yyyyMMddHHmm
                        // value keeps yyyyMMdd; shorter values stay as they are.
                        if (value.Length >= 8)
                            value = value.Substring(0, 8);
                    }

                    // Columns starting with T_ default to "0" when missing or empty, which gives
                    // XuLy_3360_XML03 a number to add to.
                    if (colName.StartsWith("T_") && string.IsNullOrEmpty(value))
                        value = "0";

                    newRow.Cells[col.Index].Value = value;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi đọc XML: " + ex.Message);
            }
        }


        private void XuLy_3360_XML03(string stt)
        {
            try
            {
                // Sums THANH_TIEN_BH per MA_NHOM across all CHI_TIET_DVKT items, then adds each
                // group's total onto the matching column of the row with this STT.
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                // richTextBox_XML3 holds xml03 as decoded by btnTao3360_Click; when the file has
                // no XML 03 the text is empty, LoadXml throws and only the error message appears,
                // with nothing added.
                xmlDoc.LoadXml(richTextBox_XML3.Text);

                Dictionary<string, decimal> tongTheoMaNhom = new Dictionary<string, decimal>();

                XmlNodeList nodeList = xmlDoc.SelectNodes("//CHI_TIET_DVKT");
                foreach (XmlNode node in nodeList)
                {
                    string maNhom = node.SelectSingleNode("MA_NHOM")?.InnerText.Trim();
                    decimal thanhTien = 0;
                    // An amount that fails to parse counts as 0, since TryParse sets its out value
                    // to 0 on failure. NumberStyles.Any with the invariant culture takes a period
                    // as decimal point and commas as group separators, so "1,250.5" reads as
                    // 1250.5.
                    decimal.TryParse(node.SelectSingleNode("THANH_TIEN_BH")?.InnerText.Trim(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out thanhTien);

                    // Items without MA_NHOM are left out of every total.
                    if (!string.IsNullOrEmpty(maNhom))
                    {
                        if (!tongTheoMaNhom.ContainsKey(maNhom))
                            tongTheoMaNhom[maNhom] = 0;

                        tongTheoMaNhom[maNhom] += thanhTien;
                    }
                }

                // Tìm dòng tương ứng theo STT trong DataGridView_3360
                DataGridViewRow targetRow = dataGridView_3360.Rows
                    .Cast<DataGridViewRow>()
                    .FirstOrDefault(r => r.Cells["STT"].Value?.ToString() == stt);

                if (targetRow == null) return;

                foreach (var kvp in tongTheoMaNhom)
                {
                    string maNhom = kvp.Key;
                    decimal tongTien = kvp.Value;

                    string targetColumnName = "";

                    // Groups 2 and 3 both go to T_CDHA, 8 and 18 both to T_PTTT, and 14 to 16 to
                    // T_GIUONG; any other group, such as 4 or 10, has no column here and its total
                    // is dropped.
                    switch (maNhom)
                    {
                        case "1":
                            targetColumnName = "T_XN";
                            break;
                        case "2":
                        case "3":
                            targetColumnName = "T_CDHA";
                            break;
                        case "8":
                            targetColumnName = "T_PTTT";
                            break;
                        case "12":
                            targetColumnName = "T_VCHUYEN";
                            break;
                        case "13":
                            targetColumnName = "T_KHAM";
                            break;
                        case "14":
                        case "15":
                        case "16":
                            targetColumnName = "T_GIUONG";
                            break;
                        case "17":
                            targetColumnName = "T_MAU";
                            break;
                        case "18":
                            targetColumnName = "T_PTTT";
                            break;
                    }

                    if (!string.IsNullOrEmpty(targetColumnName))
                    {
                        decimal cur = 0;
                        // The cell holds XML 01's invariant text, or a decimal after the first
                        // addition; both are read in the invariant culture, whatever the machine's.
                        decimal.TryParse(Convert.ToString(targetRow.Cells[targetColumnName].Value, System.Globalization.CultureInfo.InvariantCulture), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out cur);
                        // The group total is added to what the cell already holds from XML 01:
                        // T_XN starting at "0" with group 1 items of 50000 and 20000 ends at
                        // 70000. After this the cell holds a decimal rather than a string.
                        targetRow.Cells[targetColumnName].Value = cur + tongTien;
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Lỗi xử lý XML03: " + ex.Message);
            }
        }


        private void btnCopy_Click_1(object sender, EventArgs e)
        {
            // Selects every cell of the summary grid and places its clipboard form on the
            // clipboard; nothing is placed when GetClipboardContent returns null.
            dataGridView_3360.RowHeadersVisible = false;
            dataGridView_3360.SelectAll();
            DataObject clipboardContent = dataGridView_3360.GetClipboardContent();
            if (clipboardContent != null)
                Clipboard.SetDataObject(clipboardContent);
        }
    }
}
