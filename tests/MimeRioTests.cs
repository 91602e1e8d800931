/*
 * Drives the settings editor in-process. Each test gets a fresh temporary folder holding a
 * parameters file built from Sample, and an Editor loaded from it that Dispose releases. Private
 * controls and handlers are reached through reflection by field and method name, so renaming one
 * in Editor breaks these tests at run time, not at build time. Handlers that open a modal dialog
 * run through CloseDialogs, which closes the dialog and records its caption so a test can assert
 * which dialog appeared. One test also starts the list server process and seeds it through its
 * service client before pressing Refresh.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.Windows.Forms;
using adobe_color_picker_clone_part_1;
using MFProxyCheck.RALDADEX;
using MimeRio;
using Xunit;

namespace Tests
{
    /// <summary>The editor as Program creates it, on parameter files written here; a dialog it opens is closed by CloseDialogs.</summary>
    public class MimeRioTests : IDisposable
    {
        /// <summary>
        /// Keys are joined with CRLF, the line ending the save test requires of the written file.
        /// PassFontColorC is left out so that the loaded default can be checked. campaignID=102
        /// with listName=March is what the Refresh test expects to stay selected.
        /// </summary>
        private const string Sample = "apiKey=demo-key==\r\napiURL=127.0.0.1:1\r\nusePURL=true\r\ncampaignID=102\r\nlistName=March\r\ndomain=purl.example\r\n" +
            "PURLFontName=Arial\r\nPURLFontSize=12\r\nPURLFontColorC=0\r\nPURLFontColorM=100\r\nPURLFontColorY=100\r\nPURLFontColorK=0\r\n" +
            "onlinePreview=true\r\nonlineProd=false\r\nusePassword=false\r\nfieldList=firstName,lastName,city\r\nuseBarcode=True\r\nCodeSize=72\r\nCodeColorK=100\r\n";
        private readonly string m_tFile;
        private readonly Editor m_tEditor;

        public MimeRioTests()
        {
            // xUnit builds a new instance for each test, so every test works in its own folder,
            // and the extra files that tests write beside params.txt never meet.
            m_tFile = Path.Combine(ProcessRunner.NewFolder(), "params.txt");
            File.WriteAllText(m_tFile, Sample);
            m_tEditor = new Editor(m_tFile);
        }

        public void Dispose()
        {
            m_tEditor.Dispose();
        }

        /// <summary>
        /// Reads a private instance field of Editor by name, from the given editor or else the
        /// shared one. A wrong name makes GetField return null and the call throw, and a wrong T
        /// fails at the cast.
        /// </summary>
        private T Control<T>(string name, Editor editor = null)
        {
            return (T)typeof(Editor).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(editor ?? m_tEditor);
        }

        private void Call(string name, params object[] arguments)
        {
            Call(m_tEditor, name, arguments);
        }

        private static void Call(Editor editor, string name, params object[] arguments)
        {
            // Reflection wraps any exception the method throws in a TargetInvocationException.
            // Click handlers are called with null and EventArgs.Empty as sender and event
            // arguments.
            typeof(Editor).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, arguments);
        }

        /// <summary>Runs the action while a timer closes each dialog that it opens; gives the dialogs' captions.</summary>
        private static List<string> CloseDialogs(Action tAction)
        {
            var tCaptions = new List<string>();
            // A Windows Forms timer ticks on the UI thread only while a message loop runs. A modal
            // dialog's own loop lets the tick close it. If the action opens no dialog, no loop
            // runs and the tick may never fire, which gives an empty list.
            using (var tTimer = new Timer { Interval = 100 })
            {
                tTimer.Tick += (sender, e) =>
                {
                    // ToArray copies the forms first because closing one changes
                    // Application.OpenForms during the loop; only modal forms are closed.
                    foreach (Form tForm in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        tCaptions.Add(tForm.Text);
                        tForm.Close();
                    }
                };
                tTimer.Start();
                tAction();
            }
            return tCaptions;
        }

        [Fact]
        public void LoadFillsTheFormAndSaveWritesTheKeysBackWithTheCsvBeside()
        {
            // Loading sets the caption to the file path followed by the program name and version.
            // No leading '* ' means the freshly loaded form counts as unchanged.
            Assert.Equal(m_tFile + " - PURL Generator Settings 1.09", m_tEditor.Text);
            Assert.Equal("127.0.0.1:1", Control<TextBox>("txtMFURL").Text);
            Assert.Equal("March", Control<ComboBox>("cboLists").Text);
            Assert.Equal("100", Control<TextBox>("txtPURLFontM").Text);
            // txtPassFontC has no key in Sample, so its 50 comes from the editor itself, and the
            // save below writes it back as PassFontColorC=50.
            Assert.Equal("50", Control<TextBox>("txtPassFontC").Text);
            Assert.True(Control<CheckBox>("chkUseBarcode").Checked);
            Assert.Equal("firstName,lastName,city", Control<TextBox>("txtFieldList").Text);

            // After one box changes and the form is saved, every other line of Sample must still
            // be present, in any order, and only the domain line replaced.
            Control<TextBox>("txtDomain").Text = "other.example";
            Assert.True(m_tEditor.isFormValid());
            m_tEditor.writeParametersFile("");
            // Called by reflection with the same empty argument as writeParametersFile; the test
            // expects the field list in params.csv beside the parameters file.
            Call("writeParametersCSV", "");

            string tSaved = File.ReadAllText(m_tFile);
            Assert.EndsWith("\r\n", tSaved);
            // Once every CRLF is removed, no lone LF may remain, so every line ends in CRLF, the
            // last one included.
            Assert.DoesNotContain("\n", tSaved.Replace("\r\n", ""));
            string[] tLines = tSaved.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string tLine in Sample.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).Where(l => !l.StartsWith("domain=")))
            {
                Assert.Contains(tLine, tLines);
            }
            Assert.Contains("domain=other.example", tLines);
            Assert.Contains("PassFontColorC=50", tLines);
            Assert.Equal("firstName,lastName,city", File.ReadAllText(Path.ChangeExtension(m_tFile, ".csv")));
        }

        [Fact]
        public void AFileWithARepeatedKeyIsReportedAndOpensEmpty()
        {
            string tFile = Path.Combine(Path.GetDirectoryName(m_tFile), "repeated.txt");
            File.WriteAllText(tFile, "apiKey=a\r\napiURL=127.0.0.1:1\r\napiKey=b\r\n");
            Editor tEditor = null;
            // The repeated apiKey makes loading show a message box captioned PURL Generator, which
            // CloseDialogs closes. The editor is still built and keeps the usual caption.
            List<string> tCaptions = CloseDialogs(() => tEditor = new Editor(tFile));
            Assert.Contains("PURL Generator", tCaptions);
            Assert.Equal(tFile + " - PURL Generator Settings 1.09", tEditor.Text);
            tEditor.Dispose();
        }

        [Fact]
        public void SaveWritesTheCsvBesideAFileOfAnyNameAndCase()
        {
            // A subfolder and an .ini extension check that the CSV path follows
            // Path.ChangeExtension of whatever file was opened, giving Jobs/params.csv here.
            string tFile = Path.Combine(Path.GetDirectoryName(m_tFile), "Jobs", "params.ini");
            Directory.CreateDirectory(Path.GetDirectoryName(tFile));
            File.WriteAllText(tFile, Sample);
            using (Editor tEditor = new Editor(tFile))
            {
                // Saving through the button shows exactly one dialog, captioned PURLGenerator
                // without the space the load error uses. The saved file again begins with the
                // apiKey line.
                Assert.Equal(new[] { "PURLGenerator" }, CloseDialogs(() => Call(tEditor, "btnSave_Click", null, EventArgs.Empty)));
            }
            Assert.StartsWith("apiKey=demo-key==\r\n", File.ReadAllText(tFile));
            Assert.Equal("firstName,lastName,city", File.ReadAllText(Path.ChangeExtension(tFile, ".csv")));
        }

        [Fact]
        public void ColourPickerOnEmptyBoxesOpensAtZero()
        {
            // new.txt does not exist, so the editor opens with empty colour boxes. The picker
            // click must still show exactly one dialog, the Color Picker.
            using (Editor tEditor = new Editor(Path.Combine(Path.GetDirectoryName(m_tFile), "new.txt")))
            {
                Assert.Equal("", Control<TextBox>("txtPURLFontC", tEditor).Text);
                Assert.Equal(new[] { "Color Picker" }, CloseDialogs(() => Call(tEditor, "btnFontColorPicker_Click", null, EventArgs.Empty)));
            }
        }

        [Fact]
        public void IsFormValid_BarcodeAndPasswordBoxesAreCheckedOnlyWhenTicked()
        {
            // With both boxes unticked, isFormValid ignores the unparsable sizes of the barcode
            // and password groups.
            Control<CheckBox>("chkUseBarcode").Checked = false;
            Control<TextBox>("txtCodeSize").Text = "not a number";
            Control<TextBox>("txtPassFontSize").Text = "not a number";
            Assert.True(m_tEditor.isFormValid());

            // Ticked, their empty shift boxes are taken as 0.
            Control<CheckBox>("chkUseBarcode").Checked = true;
            Control<TextBox>("txtCodeSize").Text = "72";
            Control<TextBox>("txtCodeShiftX").Text = "";
            Control<CheckBox>("chkUsePassword").Checked = true;
            Control<TextBox>("txtPassFontName").Text = "Arial";
            Control<TextBox>("txtPassFontSize").Text = "10";
            Control<TextBox>("txtPassFontShiftY").Text = "";
            Assert.True(m_tEditor.isFormValid());
            // Validation writes 0 into the empty shift boxes, so isFormValid changes the form as
            // well as checking it.
            Assert.Equal("0", Control<TextBox>("txtCodeShiftX").Text);
            Assert.Equal("0", Control<TextBox>("txtPassFontShiftY").Text);
        }

        [Fact]
        public void RefreshListsTheCampaignsThenTheChosenCampaignsLists()
        {
            string tFolder = Path.GetDirectoryName(m_tFile);
            // Seed rows are client key, campaign id and campaign name separated by tabs. The key
            // matches Sample's apiKey, so Refresh sees these three campaigns.
            File.WriteAllText(Path.Combine(tFolder, "seed.tsv"), "demo-key==\t101\tSpring mailing\ndemo-key==\t102\tAutumn mailing\ndemo-key==\t103\tWinter mailing\n");
            File.WriteAllText(Path.Combine(tFolder, "prospects.csv"), "firstName\nAnna\n");
            using (ServerProcess tServer = new ServerProcess("RALDADEXServer.exe", "\"" + Path.Combine(tFolder, "seed.tsv") + "\""))
            {
                var tClient = new RALDADEXServiceClient(new BasicHttpBinding(), new EndpointAddress("http://127.0.0.1:" + tServer.Port + "/services/RALDADEX"));
                // Lists come into being by inserting prospects: April under 101, then Other and
                // March under 102. The list box below shows them in that insertion order.
                foreach (var tList in new[] { Tuple.Create(101, "April"), Tuple.Create(102, "Other"), Tuple.Create(102, "March") })
                {
                    Assert.Equal(0, tClient.insertProspects("demo-key==", tList.Item1, tList.Item2, Path.Combine(tFolder, "prospects.csv"), null, "csv", "").errorID);
                }

                // The editor is pointed at this server's port. Refresh must finish without any
                // dialog, so the caption list must be empty.
                Control<TextBox>("txtMFURL").Text = "127.0.0.1:" + tServer.Port;
                Assert.Empty(CloseDialogs(() => Call("btnRefresh_Click", null, EventArgs.Empty)));
                ComboBox tCampaigns = Control<ComboBox>("cboCampaigns");
                ComboBox tLists = Control<ComboBox>("cboLists");
                // Campaign items read '(id) name', and the loaded campaignID=102 selects the
                // second entry.
                Assert.Equal(new[] { "(101) Spring mailing", "(102) Autumn mailing", "(103) Winter mailing" }, tCampaigns.Items.Cast<string>());
                Assert.Equal("(102) Autumn mailing", tCampaigns.Text);
                // The saved campaign's lists come with the saved list still chosen.
                Assert.Equal(new[] { "Other", "March" }, tLists.Items.Cast<string>());
                Assert.Equal("March", tLists.Text);

                // Choosing another campaign reloads the lists and selects the first one. Campaign
                // 103 has no list, so only the [New List] entry remains.
                tCampaigns.SelectedIndex = 0;
                Assert.Equal(new[] { "April" }, tLists.Items.Cast<string>());
                Assert.Equal("April", tLists.Text);
                tCampaigns.SelectedIndex = 2;
                Assert.Equal(new[] { "[New List]" }, tLists.Items.Cast<string>());
            }
        }

        [Fact]
        public void FieldsDialogRoundTrip()
        {
            // init turns the comma list into one line per field.
            Fields tFields = new Fields();
            tFields.init("firstName,lastName");
            TextBox tBox = tFields.Controls.OfType<TextBox>().Single();
            Assert.Equal(new[] { "firstName", "lastName" }, tBox.Lines);

            tBox.Text = "firstName\r\n city \r\n\r\nzip";
            // With Cancel, getFieldList ignores the edits and returns the list given to init.
            tFields.DialogResult = DialogResult.Cancel;
            Assert.Equal("firstName,lastName", tFields.getFieldList());
            // With OK, each line is trimmed and empty lines are dropped: 'firstName', ' city ', ''
            // and 'zip' give firstName,city,zip.
            tFields.DialogResult = DialogResult.OK;
            Assert.Equal("firstName,city,zip", tFields.getFieldList());
        }

        [Fact]
        public void BarcodeSizeAndErrorCorrectionSteps()
        {
            // Up to 153 characters of 'a' keep the 146 by 146 image at scale 3. At 154,
            // createBarcode returns null instead of a bitmap.
            Assert.Equal(new Size(146, 146), Editor.createBarcode(new string('a', 10), 3).Size);
            Assert.Equal(new Size(146, 146), Editor.createBarcode(new string('a', 153), 3).Size);
            Assert.Null(Editor.createBarcode(new string('a', 154), 3));
            // Text outside ISO-8859-1 counts two bytes a character.
            Assert.Null(Editor.createBarcode(new string('\u0416', 77), 3));
            Assert.NotNull(Editor.createBarcode(new string('\u0416', 20), 3));
        }

        [Fact]
        public void PostScriptDataAndCmykToRgb()
        {
            var tBlack = new AdobeColors.CMYK { K = 1 };
            var tPaper = new AdobeColors.CMYK { C = 0.5 };
            // Each row is a line of hex text with eight digits per pixel, so a 48 by 48 image
            // gives 48 rows of 384 characters.
            string[] tRows = Editor.createPostScriptImageData("https://purl.example/anna", tBlack, tPaper).Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(48, tRows.Length);
            Assert.All(tRows, r => Assert.Equal(48 * 8, r.Length));
            // The whole first row and the first two pixels of row 2 are expected as 7F000000,
            // before the first 000000FF pixel.
            Assert.Equal(string.Concat(Enumerable.Repeat("7F000000", 48)), tRows[0]);
            Assert.Equal("7F000000" + "7F000000" + "000000FF", tRows[2].Substring(0, 24));
            // Text too long to encode gives an empty string rather than an exception.
            Assert.Equal("", Editor.createPostScriptImageData(new string('a', 200), tBlack, tPaper));

            // Three fixed points of the conversion: full K gives black, C 0.5 alone gives red 128
            // with full green and blue, and C, M and Y of 0.2 with K 0.5 give grey 38.
            Assert.Equal(Color.FromArgb(0, 0, 0).ToArgb(), Editor.CMYKToRGB(tBlack).ToArgb());
            Assert.Equal(Color.FromArgb(128, 255, 255).ToArgb(), Editor.CMYKToRGB(tPaper).ToArgb());
            Assert.Equal(Color.FromArgb(38, 38, 38).ToArgb(), Editor.CMYKToRGB(new AdobeColors.CMYK { C = 0.2, M = 0.2, Y = 0.2, K = 0.5 }).ToArgb());
        }

        [Fact]
        public void TickingABoxEnablesItsFieldsAndMarksTheCaption()
        {
            CheckBox tUsePassword = Control<CheckBox>("chkUsePassword");
            Assert.False(Control<TextBox>("txtPassFontName").Enabled);
            // Ticking enables the group's boxes and marks the form as changed with the '* '
            // caption prefix; saving removes the prefix again.
            tUsePassword.Checked = true;
            Assert.True(Control<TextBox>("txtPassFontName").Enabled);
            Assert.Equal("* " + m_tFile + " - PURL Generator Settings 1.09", m_tEditor.Text);

            m_tEditor.writeParametersFile("");
            Assert.Equal(m_tFile + " - PURL Generator Settings 1.09", m_tEditor.Text);

            // A key pressed in the barcode's background colour box marks it as well.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control<TextBox>("txtBGCodeColorC"), new object[] { new KeyEventArgs(Keys.D5) });
            Assert.Equal("* " + m_tFile + " - PURL Generator Settings 1.09", m_tEditor.Text);
        }
    }
}
