/*
 * One test per ObraTo job, through MainForm as the program builds it, against the stand-in
 * document service from stubs/ on its sample store. Controls are found by name and driven as a
 * user would, on one UI thread whose messages and posted continuations run while a test waits.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ObraTo.FormControls;
using ObraTo.Services;
using ObraTo.UserControls;
using Xunit;

namespace ObraTo.Tests
{
    /// <summary>
    /// xUnit builds a new instance of this class for each test, so every test starts its own
    /// StandInService process through the field below and stops it again in Dispose.
    /// </summary>
    public sealed class JobTests : IDisposable
    {
        private readonly StandInService _service = new StandInService();

        public void Dispose() => _service.Dispose();

        /// <summary>
        /// Runs a test's steps on the tests' UI thread and then closes its windows.
        /// </summary>
        private static void AsUser(Action steps) => UiThread.Run(() =>
        {
            // Every test runs inside this wrapper, so the forms a test opened are disposed even
            // when one of its steps throws. Later tests look through Application.OpenForms, and
            // leftover windows would confuse that search.
            try
            {
                steps();
            }
            finally
            {
                // The forms are copied to a list first, because disposing a form removes it from
                // Application.OpenForms, and changing that collection while looping over it would
                // break the loop.
                foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            }
        });

        /// <summary>
        /// Searches the whole control tree below parent, including nested containers, and returns
        /// the first match of type T. First throws when no such control exists, so a renamed
        /// control fails at the lookup and not somewhere later.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control =>
            parent.Controls.Find(name, true).OfType<T>().First();

        /// <summary>
        /// Checks the condition about every 10 ms and pumps the message queue between checks. A
        /// condition that is already true returns at once, without pumping. After 30 seconds it
        /// throws a TimeoutException whose message lists each open form's name with its rtbMessages
        /// text, showing the log at the point where the wait stalled.
        /// </summary>
        private static void WaitFor(Func<bool> condition)
        {
            var stopwatch = Stopwatch.StartNew();
            while (!condition())
            {
                if (stopwatch.ElapsedMilliseconds > 30000)
                    throw new TimeoutException(string.Join(Environment.NewLine, Application.OpenForms.Cast<Form>()
                        .Select(form => $"{form.Name}: {form.Controls.Find("rtbMessages", true).FirstOrDefault()?.Text}")));
                // Without DoEvents the thread would only sleep. Click handlers, timers and
                // continuations posted back to this thread would then never run, and the condition
                // could never change.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private static string Messages(Form form) => Find<RichTextBox>(form, "rtbMessages").Text;

        /// <summary>
        /// Waits until the startup prompt to connect has reached the message log before a test
        /// touches any control.
        /// </summary>
        private static MainForm StartForm()
        {
            var form = new MainForm();
            form.Show();
            WaitFor(() => Messages(form).Contains("Connect to JaldaLin"));
            return form;
        }

        /// <summary>
        /// Uses fixed credentials and this instance's service address. An enabled search panel is
        /// the only sign of a finished connection, so a connection that fails ends in WaitFor's
        /// timeout.
        /// </summary>
        private MainForm StartAndConnect(bool savePassword = false)
        {
            var form = StartForm();
            Find<TextBox>(form, "txtSiteName").Text = _service.Url;
            Find<TextBox>(form, "txtUsername").Text = "archivist";
            Find<TextBox>(form, "txtPassword").Text = "secret";
            Find<CheckBox>(form, "chkSavePassword").Checked = savePassword;
            Find<Button>(form, "btnConnect").PerformClick();
            WaitFor(() => Find<SearchMethodsTabPanel>(form, "searchMethodsTabPanel").Enabled);
            return form;
        }

        /// <summary>
        /// Looks only at the direct children of indexSearchControl and picks the row whose index
        /// field has the given system name. First throws when no row of type T matches.
        /// </summary>
        private static T Row<T>(Form form, string systemName) where T : BaseIndexSearchControl =>
            Find<IndexSearchControl>(form, "indexSearchControl").Controls.OfType<T>().First(row => row.IndexField.SystemName == systemName);

        /// <summary>
        /// The returned ids keep the row order of the results table, so tests can check the sort
        /// order as well as the set of documents.
        /// </summary>
        private static int[] Search(Form form)
        {
            Find<Button>(form, "btnSearch").PerformClick();
            // Relies on the search button being enabled again once the search has finished.
            WaitFor(() => Find<Button>(form, "btnSearch").Enabled);
            var table = Find<SearchResultsControl>(form, "searchResultsControl").DataTable;
            // The cast to int needs the DocumentId column to hold int values.
            return table.Rows.Cast<System.Data.DataRow>().Select(row => (int)row["DocumentId"]).ToArray();
        }

        /// <summary>Searches for the two Acme Corp documents, ordered by invoice number.</summary>
        private static int[] SearchAcme(Form form)
        {
            Row<TextualIndexSearchControl>(form, "CustomerName").ValueText = "acme corp";
            // The checked InvoiceNumber row stays checked for any later search on the same form.
            Row<NumericIndexSearchControl>(form, "InvoiceNumber").Checked = true;
            return Search(form);
        }

        [Fact]
        public void StartShowsTheMainWindowAndWritesTheLog()
        {
            AsUser(() =>
            {
                var form = StartForm();

                Assert.Equal("JaldaLin Archive Utility", form.Text);
                Assert.Contains("Program started on", Messages(form));
                // The log file is expected under the settings' ConfigFolder, at logs/log.txt.
                var logFile = Path.Combine(new UserSettingsServices().ConfigFolder, "logs", "log.txt");
                Assert.True(File.Exists(logFile));
            });
        }

        [Fact]
        public void ConnectLoadsTheIndexFieldsAndSavesTheDetails()
        {
            AsUser(() =>
            {
                var form = StartAndConnect(savePassword: true);

                Assert.Equal("Department", Row<StructuredIndexSearchControl>(form, "Department").IndexField.DisplayName);
                var settings = new UserSettingsServices().UserSettings;
                Assert.Equal(_service.Url, settings.SiteName);
                Assert.NotEqual("secret", settings.PasswordEncrypted);
                form.Dispose();

                var next = StartForm();
                // The new form reads the saved password back into the password box, although the
                // settings store it as something other than the plain text.
                Assert.Equal("secret", Find<TextBox>(next, "txtPassword").Text);

                // Editing a field after connecting disables search again.
                next.Dispose();
                form = StartAndConnect();
                Find<TextBox>(form, "txtUsername").Text = "someone else";
                Assert.False(Find<SearchMethodsTabPanel>(form, "searchMethodsTabPanel").Enabled);
                // This connect left chkSavePassword unchecked, so the saved password is expected
                // to be cleared.
                Assert.Equal(string.Empty, new UserSettingsServices().UserSettings.PasswordEncrypted);
            });
        }

        [Fact]
        public void ConnectToAnAddressWhereNothingListensReportsWhy()
        {
            AsUser(() =>
            {
                var form = StartForm();
                // Only the site name is set. The connect attempt must end with a failure line in
                // the log and must leave search disabled.
                Find<TextBox>(form, "txtSiteName").Text = "http://127.0.0.1:9/";
                Find<Button>(form, "btnConnect").PerformClick();

                WaitFor(() => Messages(form).Contains("Connection FAILED"));
                Assert.False(Find<SearchMethodsTabPanel>(form, "searchMethodsTabPanel").Enabled);
            });
        }

        [Fact]
        public void IndexSearchFindsTheMatchingDocumentsInSortOrder()
        {
            AsUser(() =>
            {
                var form = StartAndConnect();

                // The expected order is 1003 before 1001, not ascending id order.
                Assert.Equal(new[] {1003, 1001}, SearchAcme(form));
                Assert.Contains("A total of 2 document records were retrieved", Messages(form));

                // A search cancelled at once, then another: only the second one completes.
                var completed = 0;
                // The handler is added after the first search, so only searches started from here
                // on are counted.
                Find<SearchMethodsTabPanel>(form, "searchMethodsTabPanel").SearchComplete += (_, _) => completed++;
                Find<Button>(form, "btnSearch").PerformClick();
                Find<Button>(form, "btnCancel").PerformClick();
                Row<TextualIndexSearchControl>(form, "CustomerName").ValueText = "birch ltd";
                Assert.Equal(new[] {1002, 1005}, Search(form));
                var settling = Stopwatch.StartNew();
                // Keeps pumping messages for one more second, so that a late completion of the
                // cancelled search would still be counted before the assertion.
                WaitFor(() => settling.ElapsedMilliseconds > 1000);
                Assert.Equal(1, completed);
            });
        }

        [Fact]
        public void ReferenceFileSearchFetchesEachListedDocument()
        {
            AsUser(() =>
            {
                var form = StartAndConnect();
                using (var folder = new TempFolder())
                {
                    // The file is tab-separated because it ends in .txt. Its ids sit under the
                    // "Doc ID" heading and come back in file order, 1004 then 1002.
                    File.WriteAllText(folder.File("ids.txt"), "Name\tDoc ID\nx\t1004\ny\t1002\n");
                    var panel = Find<SearchMethodsTabPanel>(form, "searchMethodsTabPanel");
                    // Selects the reference-file tab, so the search runs from the file instead of
                    // from the index fields.
                    Find<TabControl>(panel, "tabControl").SelectedTab = Find<TabPage>(panel, "tabReferenceFile");
                    Find<TextBox>(form, "txtReferenceFileValue").Text = folder.File("ids.txt");
                    Find<CheckBox>(form, "chkHasHeaderRow").Checked = true;

                    Assert.Equal(new[] {1004, 1002}, Search(form));
                }
            });
        }

        [Fact]
        public void DownloadSavesTheFilesTheIndexAndTheViewer()
        {
            AsUser(() =>
            {
                var form = StartAndConnect();
                SearchAcme(form);
                using (var folder = new TempFolder())
                {
                    Find<RadioButton>(form, "rdoDownload").Checked = true;
                    Find<TextBox>(form, "txtDownloadFolder").Text = folder.Path;
                    Find<Button>(form, "btnStart").PerformClick();
                    // The job counts as finished once a results log appears in the folder.
                    WaitFor(() => Directory.GetFiles(folder.Path, "ArchiveResults_*.log").Any());

                    // Each document is saved in a subfolder under its id padded with zeros to ten
                    // digits, for example 1001 as 0000001001.pdf. The saved file must match the
                    // store's file byte for byte.
                    Assert.Equal(File.ReadAllBytes(Path.Combine(_service.StoreFolder, "files", "invoice-5003.pdf")),
                        File.ReadAllBytes(folder.File(Path.Combine("5003", "0000001001.pdf"))));
                    Assert.True(File.Exists(folder.File(Path.Combine("5001", "0000001003.csv"))));
                    // The index file must have three lines for the two documents found.
                    Assert.Equal(3, File.ReadAllLines(folder.File("index.csv")).Length);
                    Assert.True(File.Exists(folder.File("ArchiveViewer.exe")));
                }
            });
        }

        [Fact]
        public void DeleteAsksWithTheCountAndDeletesOnYes()
        {
            AsUser(() =>
            {
                var form = StartAndConnect();
                SearchAcme(form);
                string prompt = null;
                // This Windows Forms timer ticks on the UI thread. It is started before Start is
                // clicked, so it is already running when the confirmation form opens, even if that
                // form holds up the click until it is answered.
                var timer = new System.Windows.Forms.Timer {Interval = 100};
                timer.Tick += (_, _) =>
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    // Ticks that come before the confirmation form exists do nothing. The timer
                    // stops at the first tick that finds the form.
                    if (box == null) return;
                    timer.Stop();
                    // Reads the non-public msgbox_text field by reflection. If the field is
                    // missing, prompt stays null and the assertion below fails.
                    prompt = box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(box) as string;
                    box.Controls.OfType<Button>().First(b => b.Text.Contains("Yes")).PerformClick();
                };
                timer.Start();

                Find<RadioButton>(form, "rdoDelete").Checked = true;
                Find<Button>(form, "btnStart").PerformClick();
                WaitFor(() => Messages(form).Contains("A total of 2 out of 2 documents were deleted"));

                Assert.Contains("permanently delete 2 documents", prompt);
                // Searching again after the deletion must find no Acme documents.
                Assert.Empty(SearchAcme(form));
            });
        }

        [Fact]
        public void CloseSavesTheWindowBoundsForTheNextStart()
        {
            AsUser(() =>
            {
                var form = StartForm();
                // Rectangle takes x, y, width and height in that order, and the saved
                // WindowPosition keeps the same order.
                form.DesktopBounds = new Rectangle(40, 30, 1150, 1020);
                form.Close();

                Assert.Equal(new[] {40, 30, 1150, 1020}, new UserSettingsServices().UserSettings.WindowPosition);
                Assert.Equal(new Rectangle(40, 30, 1150, 1020), StartForm().DesktopBounds);
            });
        }
    }
}
