/*
 * Base fixture for the window tests: each test gets a fresh main window, a private temp folder and
 * a 20 ms timer that answers any dialog the window opens. A Windows Forms timer ticks from
 * whichever message loop is running, so it fires inside the modal loop of an Open dialog or
 * message box, and a call such as Load returns only after AnswerDialogs has closed the dialog.
 * Tests set FileToOpen and Answer before acting and read Boxes afterward. The static builders
 * Xml1, Xml3, Row and Claim compose claim documents, Write puts them in Dir, and Tables reads a
 * saved claim back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;

namespace Doc_XML_4750.Tests
{
    /// <summary>
    /// Opens the main window as Program does and answers its dialogs as a user would: the Open
    /// dialog gets FileToOpen, each message box is recorded in Boxes and answered with Answer.
    /// </summary>
    public abstract class FormTest
    {
        /// <summary>
        /// The window under test, created anew for each test; tests reach its controls through Find
        /// and the helpers below.
        /// </summary>
        protected Doc_XML_4750 Form;
        /// <summary>
        /// Each message box as "caption: text", in the order shown; tests compare exact strings, so
        /// an empty caption appears as a leading ": ".
        /// </summary>
        protected List<string> Boxes;
        /// <summary>
        /// Compared as text with the button labels, so OK clicks the button whose text is "OK".
        /// </summary>
        protected DialogResult Answer;
        /// <summary>
        /// FileToOpen is typed into the Open dialog and null cancels it; Dir is this test's own
        /// folder, which Write fills and teardown deletes.
        /// </summary>
        protected string FileToOpen, Dir;
        /// <summary>
        /// Its ticks arrive through the UI message loop, including a modal dialog's loop, which
        /// lets AnswerDialogs run while PerformClick is blocked inside ShowDialog.
        /// </summary>
        Timer timer;

        [SetUp]
        public void OpenWindow()
        {
            // A GUID in the name keeps runs from sharing or overwriting each other's files.
            Dir = Path.Combine(Path.GetTempPath(), "doc4750-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
            Boxes = new List<string>();
            // Message boxes are dismissed with OK unless a test sets another answer.
            Answer = DialogResult.OK;
            // Mono's Open dialog falls back to the Desktop folder and refuses a typed file name when that folder is missing
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Form = new Doc_XML_4750();
            Form.Show();
            // The handler does nothing on ticks when no extra form is visible, so a short interval
            // only shortens how long each dialog stays open.
            timer = new Timer { Interval = 20 };
            timer.Tick += AnswerDialogs;
            timer.Start();
        }

        [TearDown]
        public void CloseWindow()
        {
            // The timer goes first so no tick can run against a window being closed; Dir goes
            // last, and Delete with true removes its whole tree.
            timer.Dispose();
            Form.Close();
            Form.Dispose();
            Directory.Delete(Dir, true);
        }

        void AnswerDialogs(object sender, EventArgs e)
        {
            // ToList takes a snapshot because clicking a button closes the dialog and changes
            // Application.OpenForms, which a live enumeration would not tolerate.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
            {
                // An Open dialog is told apart from a message box by its "File name:" label.
                Label fileName = dialog.Controls.OfType<Label>().FirstOrDefault(l => l.Text == "File name:");
                string answer = Answer.ToString();
                if (fileName != null)
                {
                    // The file name box is taken as the ComboBox whose top edge lies nearest the
                    // label's, so the path lands in the field beside it.
                    dialog.Controls.OfType<ComboBox>().OrderBy(c => Math.Abs(c.Top - fileName.Top)).First().Text = FileToOpen;
                    // Null FileToOpen presses Cancel, so the button's handler sees a cancelled
                    // dialog.
                    answer = FileToOpen == null ? "Cancel" : "Open";
                }
                else
                {
                    // The message text is read from the non-public instance field msgbox_text of
                    // the dialog's type, since it is not reachable through a public control.
                    FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Boxes.Add(dialog.Text + ": " + text.GetValue(dialog));
                }
                // First throws when no button carries the answer's text.
                dialog.Controls.OfType<Button>().First(b => b.Text == answer).PerformClick();
            }
        }

        protected T Find<T>(string name) where T : Control
        {
            // Searches nested containers too; Single throws unless exactly one control has the
            // name, so a renamed or duplicated control fails the test at once.
            return (T)Form.Controls.Find(name, true).Single();
        }

        protected void Click(string button)
        {
            Find<Button>(button).PerformClick();
        }

        /// <summary>
        /// Looked up on each use, so it returns the grid currently on the form.
        /// </summary>
        protected DataGridView Grid { get { return Find<DataGridView>("dataGridView_xml"); } }

        protected string Cell(int row, string column)
        {
            // Convert.ToString turns a null value into "", so empty cells compare as empty
            // strings.
            return Convert.ToString(Grid.Rows[row].Cells[column].Value);
        }

        protected void Pick(string table)
        {
            // Switches tables as picking from the list would; the text must match one of the
            // combo's Items.
            Find<ComboBox>("Cbo_XML").SelectedItem = table;
        }

        /// <summary>Picks the file in the Open dialog of Nạp XML, or cancels the dialog when path is null.</summary>
        protected void Load(string path)
        {
            // Set before the click, because the Open dialog is answered from this field during the
            // modal loop the click starts.
            FileToOpen = path;
            Click("button_nap");
        }

        /// <summary>
        /// Claim appends this verbatim when signed, so tests compare it exactly with what the form
        /// shows and saves.
        /// </summary>
        protected const string Signature = "<CHUKYDONVI><Signature xmlns=\"http://www.w3.org/2000/09/xmldsig#\"><SignatureValue>c2lnbmVk</SignatureValue></Signature></CHUKYDONVI>";

        /// <summary>
        /// fields goes between T_TONGCHI_BV and MA_CSKCB, letting a test add columns such as
        /// DIA_CHI or T_XN to the single TONG_HOP row.
        /// </summary>
        protected static string Xml1(string fields = "")
        {
            return "<TONG_HOP><MA_LK>LK01</MA_LK><STT>1</STT><MA_BN>BN01</MA_BN><HO_TEN>NGUYEN VAN A</HO_TEN>" +
                "<NGAY_SINH>200001011230</NGAY_SINH><MA_THE_BHYT>GD4797900000001</MA_THE_BHYT>" +
                "<T_TONGCHI_BV>250000</T_TONGCHI_BV>" + fields + "<MA_CSKCB>79001</MA_CSKCB></TONG_HOP>";
        }

        /// <summary>One CHI_TIET_DVKT per row: STT, MA_NHOM, NGAY_YL, NGAY_TH_YL, NGAY_KQ, THANH_TIEN_BH.</summary>
        protected static string Xml3(params string[][] rows)
        {
            // Each row array is read by position against these names, so it needs at least six
            // values and extras are ignored; every row also gets MA_LK LK01 and an empty
            // NGUOI_THUC_HIEN.
            string[] names = { "STT", "MA_NHOM", "NGAY_YL", "NGAY_TH_YL", "NGAY_KQ", "THANH_TIEN_BH" };
            return "<CHITIEU_CHITIET_DVKT_VTYT><DSACH_CHI_TIET_DVKT>" + string.Concat(rows.Select(r =>
                "<CHI_TIET_DVKT><MA_LK>LK01</MA_LK>" + string.Concat(names.Select((n, i) => "<" + n + ">" + r[i] + "</" + n + ">")) +
                "<NGUOI_THUC_HIEN></NGUOI_THUC_HIEN></CHI_TIET_DVKT>")) + "</DSACH_CHI_TIET_DVKT></CHITIEU_CHITIET_DVKT_VTYT>";
        }

        /// <summary>
        /// Lets row literals read as Row("1", "1", ...) inside the params string[][] argument of
        /// Xml3.
        /// </summary>
        protected static string[] Row(params string[] values)
        {
            return values;
        }

        /// <summary>A GIAMDINHHS document holding the tables given as LOAIHOSO, content pairs.</summary>
        protected static string Claim(bool signed, params string[] tables)
        {
            // The header's MACSKCB is 11111, unlike XML1's MA_CSKCB 79001, so a test can see which
            // value ends up in a saved header.
            StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<GIAMDINHHS><THONGTINDONVI><MACSKCB>11111</MACSKCB></THONGTINDONVI>" +
                "<THONGTINHOSO><NGAYLAP>20261201</NGAYLAP><SOLUONGHOSO>1</SOLUONGHOSO><DANHSACHHOSO><HOSO>");
            // Tables come as name, content pairs, so an odd count reads past the end; each content
            // is UTF-8 encoded and then Base64, and Claim(true, "XML1", a, "XML3", b) yields two
            // FILEHOSO elements in that order.
            for (int i = 0; i < tables.Length; i += 2)
                xml.Append("<FILEHOSO><LOAIHOSO>" + tables[i] + "</LOAIHOSO><NOIDUNGFILE>" +
                    Convert.ToBase64String(Encoding.UTF8.GetBytes(tables[i + 1])) + "</NOIDUNGFILE></FILEHOSO>");
            // The signature block follows THONGTINHOSO just before the closing tag and is left out
            // entirely when unsigned.
            return xml.Append("</HOSO></DANHSACHHOSO></THONGTINHOSO>" + (signed ? Signature : "") + "</GIAMDINHHS>").ToString();
        }

        protected string Write(string name, string content)
        {
            // A name reused within a test overwrites the earlier file in Dir.
            string path = Path.Combine(Dir, name);
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>The claim file's tables by LOAIHOSO, decoded.</summary>
        protected static Dictionary<string, string> Tables(string claimPath)
        {
            // Reverses Claim's encoding for each FILEHOSO; ToDictionary throws if two of them
            // share a LOAIHOSO.
            var doc = System.Xml.Linq.XDocument.Load(claimPath);
            return doc.Descendants("FILEHOSO").ToDictionary(f => (string)f.Element("LOAIHOSO"),
                f => Encoding.UTF8.GetString(Convert.FromBase64String((string)f.Element("NOIDUNGFILE"))));
        }

        /// <summary>The stand-in HIS check-out folder under the working folder, emptied.</summary>
        protected static string HisFolder()
        {
            // Deleting and recreating the folder lets tests count exactly the files a run copies
            // there.
            string his = Path.Combine(Environment.CurrentDirectory, "D:", "XML4750", "Checkout", "HIS");
            if (Directory.Exists(his)) Directory.Delete(his, true);
            Directory.CreateDirectory(his);
            return his;
        }
    }
}
