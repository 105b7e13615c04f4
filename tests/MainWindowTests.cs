/*
 * Drives the main window through its buttons, combo boxes and raised click events, checking the
 * grid, labels, recorded message boxes and the files written beside the source or into the HIS
 * check-out folder. Most tests start from Sample, a three-table claim written as claim.xml, so a
 * save produces claim_OK.xml in Dir. Dvkt is the XML3 table shared by the date tests and compared
 * verbatim after saving. Dialogs opened by any click are answered by the base class timer before
 * the click returns.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace Doc_XML_4750.Tests
{
    [TestFixture]
    public class MainWindowTests : FormTest
    {
        /// <summary>
        /// Each row orders NGAY_YL, NGAY_TH_YL and NGAY_KQ differently: row 1 has NGAY_TH_YL below
        /// NGAY_YL, row 2 is already ascending, row 3 is fully descending, and row 4, MA_NHOM 10,
        /// has both later values below NGAY_YL.
        /// </summary>
        static readonly string Dvkt = Xml3(
            Row("1", "1", "202401151030", "202401151020", "202401151040", "100"),
            Row("2", "2", "202401151030", "202401151035", "202401151040", "200"),
            Row("3", "13", "202401152355", "202401152350", "202401152340", "50"),
            Row("4", "10", "202401151030", "202401151000", "202401151000", "10"));

        string Sample(bool signed = true)
        {
            // The apostrophes in DIA_CHI and TEN_THUOC let the save test check that quotes survive
            // the rewrite.
            return Write("claim.xml", Claim(signed, "XML1", Xml1("<DIA_CHI>SO 1 O'NEIL</DIA_CHI>"), "XML2", "<CHITIEU_CHITIET_THUOC><DSACH_CHI_TIET_THUOC><CHI_TIET_THUOC><STT>1</STT><TEN_THUOC>A'B</TEN_THUOC></CHI_TIET_THUOC></DSACH_CHI_TIET_THUOC></CHITIEU_CHITIET_THUOC>", "XML3", Dvkt));
        }

        static void Raise(Control control, string method, EventArgs args)
        {
            // Label and DataGridView have no PerformClick, so the protected On* method is invoked
            // by reflection to raise the event as a user click would.
            control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
        }

        [Test]
        public void Start_OpensWithIconAndSummaryColumns()
        {
            Assert.IsNotNull(Form.Icon);
            // The summary grid has its columns before any file is loaded.
            Assert.AreEqual(42, Find<DataGridView>("dataGridView_3360").ColumnCount);
        }

        [Test]
        public void NapXml_ShowsXml01AndKeepsSignature()
        {
            Load(Sample());
            // The combo lists one entry per LOAIHOSO in the file, in file order.
            CollectionAssert.AreEqual(new[] { "XML 01", "XML 02", "XML 03" }, Find<ComboBox>("Cbo_XML").Items);
            StringAssert.StartsWith("Bảng 1", Find<Label>("lbl_xml_type").Text);
            Assert.AreEqual("NGUYEN VAN A", Cell(0, "HO_TEN"));
            Assert.AreEqual("79001", Find<TextBox>("textBox_ma_cskcb").Text);
            Assert.AreEqual(Signature, Find<RichTextBox>("richTextBox_chu_ky").Text);
            // A signed file that parses raises no message box.
            CollectionAssert.IsEmpty(Boxes);
        }

        [Test]
        public void NapXml_WarnsOfMissingSignatureAndReportsBrokenFile()
        {
            Load(Sample());
            // Loading an unsigned file after a signed one shows a box with an empty caption,
            // clears the earlier signature, and still loads the new tables.
            Load(Sample(signed: false));
            Assert.AreEqual(": Không tìm thấy CHUKYDONVI trong hồ sơ này!", Boxes.Single());
            Assert.AreEqual("", Find<RichTextBox>("richTextBox_chu_ky").Text);
            Assert.AreEqual("NGUYEN VAN A", Cell(0, "HO_TEN"));

            Boxes.Clear();
            // A file that is not XML gives an error box whose text begins with E001.
            Load(Write("broken.xml", "not xml"));
            StringAssert.StartsWith("E001: B - ", Boxes[0]);
        }

        [Test]
        public void ChonXml_ShowsTableThree()
        {
            Load(Sample());
            Pick("XML 03");
            StringAssert.StartsWith("Bảng 3", Find<Label>("lbl_xml_type").Text);
            Assert.AreEqual("Lưu XML 03", Find<Button>("button_save_change").Text);
            Assert.AreEqual(5, Grid.RowCount);
            // Rows keep file order, so row index 2 holds STT 3 with MA_NHOM 13.
            Assert.AreEqual("13", Cell(2, "MA_NHOM"));
        }

        [Test]
        public void LuuFileXml_WritesEditedTableBesideSource()
        {
            string source = Sample();
            Load(source);
            // Saving the file stays disabled until button_save_change has stored the table, so
            // both clicks are needed, in this order.
            Assert.IsFalse(Find<Button>("button_save_xml").Enabled);
            Grid.Rows[0].Cells["HO_TEN"].Value = "TRAN THI B";
            Click("button_save_change");
            Click("button_save_xml");

            // The output keeps the source's folder and base name and adds _OK.xml.
            string saved = Path.Combine(Dir, "claim_OK.xml");
            var tables = Tables(saved);
            // XML1 values come back wrapped in CDATA, while XML3 is written back exactly as loaded
            // and table order and signature are kept; MACSKCB in the header now reads 79001,
            // XML1's MA_CSKCB, instead of the 11111 the claim was built with.
            StringAssert.Contains("<HO_TEN><![CDATA[TRAN THI B]]></HO_TEN>", tables["XML1"]);
            StringAssert.Contains("<DIA_CHI><![CDATA[SO 1 O'NEIL]]></DIA_CHI>", tables["XML1"]);
            Assert.AreEqual(Dvkt, tables["XML3"]);
            CollectionAssert.AreEqual(new[] { "XML1", "XML2", "XML3" }, tables.Keys);
            StringAssert.Contains(Signature + "</GIAMDINHHS>", File.ReadAllText(saved));
            StringAssert.Contains("<MACSKCB>79001</MACSKCB>", File.ReadAllText(saved));
            // Reopening table 2 after the save shows the apostrophe unchanged.
            Pick("XML 02");
            Assert.AreEqual("A'B", Cell(0, "TEN_THUOC"));

            // A source with an upper-case .XML extension is left untouched, and the output still
            // ends in lower-case _OK.xml.
            string upper = Write("HS02.XML", File.ReadAllText(source));
            Load(upper);
            Click("button_save_change");
            Click("button_save_xml");
            Assert.AreEqual(File.ReadAllText(source), File.ReadAllText(upper));
            Assert.IsTrue(File.Exists(Path.Combine(Dir, "HS02_OK.xml")));
        }

        [Test]
        public void AutoSend_CopiesSavedFileToCheckOutFolder()
        {
            // HisFolder empties the check-out folder so the copy made by auto-send can be found
            // with Single.
            string his = HisFolder();
            Load(Sample());
            Find<CheckBox>("checkBox_auto_send").Checked = true;
            Click("button_save_change");
            Click("button_save_xml");
            // With auto-send on, one completion box appears and the copy matches claim_OK.xml
            // exactly.
            Assert.AreEqual("THÔNG BÁO: Hoàn thành", Boxes.Single());
            string copy = Directory.GetFiles(his).Single();
            StringAssert.EndsWith("_OK.xml", copy);
            Assert.AreEqual(File.ReadAllText(Path.Combine(Dir, "claim_OK.xml")), File.ReadAllText(copy));

            HisFolder();
            // A claim holding only XML1 and XML3: after saving, the window shows table 3, and
            // still only one file reaches the folder.
            Load(Write("two.xml", Claim(true, "XML1", Xml1(), "XML3", Dvkt)));
            Click("button_save_change");
            Click("button_save_xml");
            StringAssert.StartsWith("Bảng 3", Find<Label>("lbl_xml_type").Text);
            Assert.AreEqual(1, Directory.GetFiles(his).Length);
        }

        [Test]
        public void TimNoiDung_SelectsMatchingCell()
        {
            Load(Sample());
            Pick("XML 03");
            Find<TextBox>("txt_noi_dung_tim").Text = "202401152355";
            Click("btn_tim_noi_dung");
            // The search selects exactly one cell, the NGAY_YL cell of the third row, which holds
            // the typed value.
            Assert.AreSame(Grid.Rows[2].Cells["NGAY_YL"], Grid.SelectedCells.Cast<DataGridViewCell>().Single());
        }

        [Test]
        public void SuaLoi_ReordersDatesOfTableThree()
        {
            Load(Sample());
            // On table 1 the button refuses with an E2 box; the reordering acts on table 3.
            Click("btn_sua_loi");
            StringAssert.StartsWith("Thông báo: Lỗi E2: ", Boxes.Single());

            Pick("XML 03");
            Click("btn_sua_loi");
            // label10 lists STT 1 and 3, the two rows whose values change.
            Assert.AreEqual("1-3-", Find<Label>("label10").Text);
            // Row 1 gets NGAY_TH_YL above its NGAY_YL with NGAY_KQ kept, row 2 stays as loaded,
            // row 3's two later values are rewritten above its NGAY_YL, and row 4, MA_NHOM 10,
            // keeps values lying below NGAY_YL.
            Assert.AreEqual("202401151035|202401151040", Cell(0, "NGAY_TH_YL") + "|" + Cell(0, "NGAY_KQ"));
            Assert.AreEqual("202401151035|202401151040", Cell(1, "NGAY_TH_YL") + "|" + Cell(1, "NGAY_KQ"));
            Assert.AreEqual("202401160000|202401160005", Cell(2, "NGAY_TH_YL") + "|" + Cell(2, "NGAY_KQ"));
            Assert.AreEqual("202401151000|202401151000", Cell(3, "NGAY_TH_YL") + "|" + Cell(3, "NGAY_KQ"));
        }

        [Test]
        public void CellClick_FillsPractitionerAndDates()
        {
            Load(Sample());
            Pick("XML 03");
            // With a practitioner code typed, clicking row 1 copies it into NGUOI_THUC_HIEN and
            // sets NGAY_KQ to 202401151025, between that row's NGAY_TH_YL and NGAY_YL.
            Find<TextBox>("txt_ma_cchn").Text = "CCHN-01";
            Raise(Grid, "OnCellClick", new DataGridViewCellEventArgs(0, 0));
            Assert.AreEqual("CCHN-01", Cell(0, "NGUOI_THUC_HIEN"));
            Assert.AreEqual("202401151025", Cell(0, "NGAY_KQ"));

            // With the code cleared and chk_yl_kq on, clicking row 3 yields the same two values
            // btn_sua_loi gives it.
            Find<TextBox>("txt_ma_cchn").Text = "";
            Find<CheckBox>("chk_yl_kq").Checked = true;
            Raise(Grid, "OnCellClick", new DataGridViewCellEventArgs(0, 2));
            Assert.AreEqual("202401160000|202401160005", Cell(2, "NGAY_TH_YL") + "|" + Cell(2, "NGAY_KQ"));
        }

        [Test]
        public void NhomLoi_FixesTableThreeSavesAndCopiesOut()
        {
            string his = HisFolder();
            // Index 0 of comboBox1 makes loading itself reorder table 3, save and copy to the
            // check-out folder, with one completion box per load.
            Find<ComboBox>("comboBox1").SelectedIndex = 0;
            Load(Sample());
            Assert.AreEqual("THÔNG BÁO: Hoàn thành", Boxes.Single());
            StringAssert.Contains("<NGAY_TH_YL><![CDATA[202401151035]]></NGAY_TH_YL>", Tables(Path.Combine(Dir, "claim_OK.xml"))["XML3"]);
            Assert.AreEqual(1, Directory.GetFiles(his).Length);

            Boxes.Clear();
            // Cancelling the Open dialog shows nothing and leaves the saved file as it was.
            Load(null);
            CollectionAssert.IsEmpty(Boxes);
            StringAssert.Contains("<NGAY_TH_YL><![CDATA[202401151035]]></NGAY_TH_YL>", Tables(Path.Combine(Dir, "claim_OK.xml"))["XML3"]);

            HisFolder();
            // With auto-send also on, the load shows two completion boxes, yet the folder still
            // ends with one file.
            Find<CheckBox>("checkBox_auto_send").Checked = true;
            Load(Sample());
            Assert.AreEqual(2, Boxes.Count(b => b == "THÔNG BÁO: Hoàn thành"));
            Assert.AreEqual(1, Directory.GetFiles(his).Length);
        }

        [Test]
        public void Tao3360_SumsTableThreeIntoSummaryRowsAndCopies()
        {
            // Each row has its own MA_NHOM, XML1 carries T_XN 7.5, and 200.5 puts a decimal point
            // among the amounts.
            Load(Write("claim.xml", Claim(true, "XML1", Xml1("<T_XN>7.5</T_XN>"), "XML3", Xml3(
                Row("1", "1", "", "", "", "100"), Row("2", "2", "", "", "", "200.5"), Row("3", "3", "", "", "", "300"),
                Row("4", "13", "", "", "", "50"), Row("5", "14", "", "", "", "10"), Row("6", "16", "", "", "", "20")))));
            // The culture is saved and restored in finally so later tests keep the runner's
            // culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // In vi-VN "." groups digits and "," is the decimal point
            Thread.CurrentThread.CurrentCulture = new CultureInfo("vi-VN");
            try
            {
                // Two clicks add two summary rows for the same claim, numbered 1 and 2.
                Click("btnTao3360");
                Click("btnTao3360");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            DataGridView summary = Find<DataGridView>("dataGridView_3360");
            Assert.IsTrue(summary.Visible);
            DataGridViewRow row = summary.Rows[0];
            Func<string, string> v = c => Convert.ToString(row.Cells[c].Value);
            // NGAY_SINH keeps only its first eight characters: 200001011230 gives 20000101.
            Assert.AreEqual("1|20000101|GD4797900000001|250000|NGUYEN VAN A", v("STT") + "|" + v("NGAY_SINH") + "|" + v("MA_THE") + "|" + v("T_TONGCHI") + "|" + v("HO_TEN"));
            // T_XN 107.5 is XML1's 7.5 plus the MA_NHOM 1 amount 100; T_CDHA 500.5 is 200.5 plus
            // 300 from groups 2 and 3; T_KHAM 50 is group 13; T_GIUONG 30 is 10 plus 20 from
            // groups 14 and 16; no row feeds T_PTTT. Parsed under vi-VN, "200.5" would become
            // 2005, so 500.5 shows the amounts are read without the thread culture.
            Assert.AreEqual("107.5|500.5|50|30|0", v("T_XN") + "|" + v("T_CDHA") + "|" + v("T_KHAM") + "|" + v("T_GIUONG") + "|" + v("T_PTTT"));
            Assert.AreEqual("2", summary.Rows[1].Cells["STT"].Value);

            Click("btnCopy");
            // btnCopy puts the summary on the clipboard as tab-separated lines, one per row.
            string[] lines = Clipboard.GetText().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            StringAssert.StartsWith("1\tBN01\tNGUYEN VAN A\t20000101\t\t\tGD4797900000001\t", lines[0]);
            StringAssert.StartsWith("2\tBN01\t", lines[1]);
        }

        [Test]
        public void HuongDan_AndListViewsRebuildGrid()
        {
            // label2's click shows the usage guide in a message box.
            Raise(Find<Label>("label2"), "OnClick", EventArgs.Empty);
            StringAssert.StartsWith("Hướng dẫn sửa hồ sơ: - B1: Bấm [Nạp XML]", Boxes.Single());

            Load(Sample());
            RichTextBox list = Find<RichTextBox>("richTextBox_xml");
            // Editing the text of richTextBox_xml rebuilds the grid from it at once.
            list.Text = list.Text.Replace("NGUYEN VAN A", "LE VAN C");
            Assert.AreEqual("LE VAN C", Cell(0, "HO_TEN"));
            Grid.Rows[0].Cells["HO_TEN"].Value = "X";
            // Clicking label3 or label5 rebuilds the grid from that text, dropping the unsaved
            // cell edit.
            Raise(Find<Label>("label3"), "OnClick", EventArgs.Empty);
            Assert.AreEqual("LE VAN C", Cell(0, "HO_TEN"));
            Grid.Rows[0].Cells["HO_TEN"].Value = "X";
            Raise(Find<Label>("label5"), "OnClick", EventArgs.Empty);
            Assert.AreEqual("LE VAN C", Cell(0, "HO_TEN"));
        }

        [Test]
        public void TachXml_SplitsWholeDocumentForSaving()
        {
            // tach_xml and luu_xml are called directly, with no Open dialog: textBox_file supplies
            // the output path and richTextBox_xml_full the whole document.
            Find<TextBox>("textBox_file").Text = Path.Combine(Dir, "full.xml");
            Find<RichTextBox>("richTextBox_xml_full").Text = Claim(true, "XML1", Xml1(), "XML3", Dvkt);
            Form.tach_xml();
            Form.luu_xml();
            var tables = Tables(Path.Combine(Dir, "full_OK.xml"));
            // Unlike the save after button_save_change, both tables come back exactly as given,
            // without CDATA.
            Assert.AreEqual(Xml1(), tables["XML1"]);
            Assert.AreEqual(Dvkt, tables["XML3"]);
        }
    }
}
