/*
 * Drives FormDatabase and DatabaseManager through their controls and files, checking how database
 * stores are added, saved, preselected and reported on errors. Each test instance points the XDG
 * variables at a fresh temporary folder and the current directory at the test binaries, where the
 * templates lie; Dispose restores the directory and deletes the folder. Because both settings are
 * process-wide, test parallelization is turned off.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsApplication4.Tests
{
    public class FormDatabaseTests : IDisposable
    {
        /// <summary>
        /// A new Guid per test instance keeps stores from one test out of the next; stores are
        /// expected in its Data subfolder.
        /// </summary>
        readonly string home = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        readonly string data;
        /// <summary>
        /// Captured before the constructor changes it, so Dispose can restore it for later tests.
        /// </summary>
        readonly string workingDirectory = Directory.GetCurrentDirectory();
        readonly DatabaseManager manager = new DatabaseManager();

        public FormDatabaseTests()
        {
            // Mono reads ApplicationData from XDG_CONFIG_HOME, so the stores stay out of the user's folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", home);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            data = Path.Combine(home, "Data");
            // The templates are copied beside the tests and read from the current directory.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(workingDirectory);
            // Directory.Delete throws if home is missing; each test creates it, directly or by
            // opening the form.
            Directory.Delete(home, true);
        }

        static FormDatabase Open()
        {
            var form = new FormDatabase();
            // Show rather than ShowDialog, so the test keeps control and can click buttons on the
            // live form.
            form.Show();
            return form;
        }

        static T Find<T>(Form form, string name) where T : Control
        {
            // Single throws unless exactly one control in the whole tree has the name, so a
            // renamed or duplicated control fails the test.
            return (T)form.Controls.Find(name, true).Single();
        }

        static void Add(Form form, string name)
        {
            Find<TextBox>(form, "newDatabaseText").Text = name;
            Find<Button>(form, "addDbBtn").PerformClick();
        }

        // Shows whether an "Error!" box came up while the action ran, closing it so that the test goes on.
        static bool ShowsError(Action action)
        {
            bool shown = false;
            // A Windows Forms timer ticks only through a message loop, so it fires while the
            // action pumps messages, as a modal message box does.
            var timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Until the box appears, each tick just returns and the timer keeps polling every
                // 100 ms.
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Error!");
                if (box == null) return;
                shown = true;
                // Stopping first keeps the box from being handled twice; closing it ends its modal
                // loop and lets the action return.
                timer.Stop();
                box.Close();
            };
            timer.Start();
            action();
            // Stopped again in case no box came up.
            timer.Stop();
            return shown;
        }

        [Fact]
        public void AddedStoreIsMadeOnOkAndPreselectedNextTime()
        {
            using (var form = Open())
            {
                var list = Find<ListBox>(form, "databaseListBox");
                // The fresh home has no stores, yet opening the form has already made the Data
                // folder.
                Assert.Empty(list.Items);
                Assert.True(Directory.Exists(data));
                Find<Button>(form, "saveDbBtn").PerformClick();
                Assert.True(form.Visible);

                Add(form, "My_Db!");
                // The underscore and exclamation mark are dropped, so "My_Db!" is listed and
                // selected as "MyDb".
                Assert.Equal("MyDb", list.SelectedItem);
                // Adding only lists the name; no file is written until the choice is saved.
                Assert.Empty(Directory.GetFiles(data));

                Find<Button>(form, "saveDbBtn").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(form.Visible);
            }
            // A separate DatabaseManager sees the choice and finds both files of the store, the
            // .DB.xsd structure and the .DB.xml data.
            Assert.Equal("MyDb", manager.Get());
            Assert.Equal(Path.Combine(data, "MyDb.DB.xsd"), manager.GetStructurePath());
            Assert.Equal(Path.Combine(data, "MyDb.DB.xml"), manager.GetXmlPath());
            Assert.True(File.Exists(manager.GetStructurePath()));
            Assert.True(File.Exists(manager.GetXmlPath()));

            using (var form = Open())
            {
                Assert.Equal("MyDb", Find<ListBox>(form, "databaseListBox").SelectedItem);
                Find<ListBox>(form, "databaseListBox").SelectedItem = null;
                // Cancelling after clearing the selection leaves the saved choice untouched.
                Find<Button>(form, "cancelChooseDbBtn").PerformClick();
                Assert.Equal(DialogResult.Cancel, form.DialogResult);
            }
            Assert.Equal("MyDb", manager.Get());
        }

        [Fact]
        public void ErrorsShowAMessageAndChangeNothing()
        {
            Directory.CreateDirectory(home);
            // A plain file where the Data folder belongs makes opening show an error and leave the
            // list empty.
            File.WriteAllText(data, "");
            FormDatabase form = null;
            Assert.True(ShowsError(() => form = Open()));
            Assert.Empty(Find<ListBox>(form, "databaseListBox").Items);
            File.Delete(data);

            Add(form, "MyDb");
            // A name with nothing left after cleaning and one that cleans to the listed "MyDb" are
            // both rejected.
            Assert.True(ShowsError(() => Add(form, "_!?")));
            Assert.True(ShowsError(() => Add(form, "My_Db?")));
            Assert.Equal(new object[] { "MyDb" }, Find<ListBox>(form, "databaseListBox").Items.Cast<object>());

            // Away from the templates, saving fails: an error shows, the form stays open and no
            // database is chosen.
            Directory.SetCurrentDirectory(home);
            Assert.True(ShowsError(() => Find<Button>(form, "saveDbBtn").PerformClick()));
            Assert.True(form.Visible);
            Assert.Equal("", manager.Get());
            // Disposed by hand, since the form was made inside the lambda rather than a using
            // block.
            form.Dispose();
        }

        [Fact]
        public void SetCopiesOnlyTheMissingHalfAndFailsWithoutTemplates()
        {
            Directory.CreateDirectory(data);
            // Only the data half exists; Set must keep it and copy just the structure from the
            // template.
            File.WriteAllText(Path.Combine(data, "Half.DB.xml"), "kept");
            Assert.True(manager.Set("Half"));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(data, "Half.DB.xml")));
            Assert.Equal(File.ReadAllText("template.DB.xsd"), File.ReadAllText(Path.Combine(data, "Half.DB.xsd")));

            // Without templates in the current directory, Set returns false and the previous
            // choice stays.
            Directory.SetCurrentDirectory(home);
            Assert.False(manager.Set("None"));
            Assert.Equal("Half", manager.Get());
        }
    }
}
