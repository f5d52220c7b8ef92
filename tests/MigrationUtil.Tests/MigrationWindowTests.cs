/*
 * Opens the migration window, sets its source path box, presses its buttons, then checks the
 * folders on disk and the captions of any message boxes raised. Each test gets a fresh temporary
 * tree and a new form from the constructor. Dispose removes that tree along with the common and
 * probed roots, which lie outside it. Open and Migrate both go through Dialogs, which closes stray
 * forms on a timer so modal boxes do not block the test. Write builds the source trees the tests
 * point the form at.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The tests share the destination folders and the X display, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MigrationUtil.Tests
{
    /// <summary>
    /// Drives the real window as Program.Main shows it. Run under MONO_IOMAP=all: ProgramFiles is
    /// empty under Mono, so the probed spellings are folders at the filesystem root.
    /// </summary>
    public class MigrationWindowTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format gives each test instance its own folder under the system temp
        /// path.
        /// </summary>
        readonly string temp = Path.Combine(Path.GetTempPath(), "migrationutil-" + Guid.NewGuid().ToString("N"));
        readonly string source;
        readonly string dataHome;
        /// <summary>
        /// Unlike temp, these two roots are fixed paths shared by every test, so Dispose deletes
        /// them too.
        /// </summary>
        readonly string commonRoot = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "MDinTouch");
        readonly string probedRoot = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch";
        readonly string common;
        readonly string local;
        readonly MigrationUtil form;

        public MigrationWindowTests()
        {
            source = Path.Combine(temp, "source");
            dataHome = Path.Combine(temp, "local");
            common = Path.Combine(commonRoot, "TouchType5");
            local = Path.Combine(dataHome, "MDinTouch", "TouchType5");
            // The local destination box is expected under dataHome, so this variable is set before
            // the form is built.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dataHome);
            form = new MigrationUtil();
        }

        public void Dispose()
        {
            form.Dispose();
            foreach (var dir in new[] { temp, commonRoot, probedRoot })
            {
                // The check is needed because Directory.Delete throws on a missing folder, and
                // several tests never create the common or probed roots.
                if (Directory.Exists(dir))
                {
                    Directory.Delete(dir, true);
                }
            }
        }

        [Fact]
        public void Start_finds_a_later_spelling_and_fills_the_boxes()
        {
            var install = probedRoot + @"\TouchType 3";
            Write(install, "Reports/", "TouchType3.exe");

            // An empty list means opening the window raised no message box.
            Assert.Empty(Open());

            Assert.Equal(install, Find<TextBox>("txtTouchTpe3Path").Text);
            // The program name box holds a leading backslash followed by the file name found in
            // the install folder.
            Assert.Equal(@"\TouchType3.exe", Find<TextBox>("txtProgramName").Text);
            Assert.Equal(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MDinTouch\TouchType5", Find<TextBox>("txtMigrationCommonDestinationPath").Text);
            Assert.Equal(dataHome + @"\MDinTouch\TouchType5", Find<TextBox>("txtMigrationLocalDestinationPath").Text);
        }

        [Fact]
        public void Migrate_copies_each_part_to_its_destination_and_overwrites_on_a_second_run()
        {
            Write(source, "TouchType3.exe", "Accounts/a.txt", "Accounts/sub/b.txt", "Include/i.txt", "Persistence/p.txt",
                "Workspaces/w.txt", "Reports/sent/r.txt", "program.ini", "Announcements.ini");
            Open();
            Find<TextBox>("txtTouchTpe3Path").Text = source;

            // A successful migration shows exactly one box, and its caption is an empty string.
            Assert.Equal(new[] { "" }, Migrate());

            foreach (var file in new[] { "Accounts/a.txt", "Accounts/sub/b.txt", "Include/i.txt", "Announcements.ini" })
            {
                Assert.True(File.Exists(Path.Combine(common, file)), file);
            }
            foreach (var file in new[] { "Persistence/p.txt", "Workspaces/w.txt", "Reports/sent/r.txt", "program.ini" })
            {
                Assert.True(File.Exists(Path.Combine(local, file)), file);
            }

            // Changing two source files and migrating again checks that existing copies in both
            // destinations are overwritten.
            File.WriteAllText(Path.Combine(source, "Accounts/a.txt"), "changed");
            File.WriteAllText(Path.Combine(source, "program.ini"), "changed");
            Assert.Equal(new[] { "" }, Migrate());
            Assert.Equal("changed", File.ReadAllText(Path.Combine(common, "Accounts/a.txt")));
            Assert.Equal("changed", File.ReadAllText(Path.Combine(local, "program.ini")));
        }

        [Theory]
        [InlineData("Reports/pending.txt", "TouchType3.exe", "Message")] // a report not yet submitted
        [InlineData("Reports/", "Other.exe", "Message")]                 // no known program file
        [InlineData("Accounts/", "TouchType3.exe", null)]                // no Reports folder: no message
        public void Migrate_is_stopped(string reports, string program, string dialog)
        {
            Write(source, "Accounts/a.txt", reports, program);
            Open();
            Find<TextBox>("txtTouchTpe3Path").Text = source;

            // A null dialog means no box is expected; either way, neither destination may exist,
            // so nothing was copied.
            Assert.Equal(dialog == null ? new string[0] : new[] { dialog }, Migrate());
            Assert.False(Directory.Exists(common));
            Assert.False(Directory.Exists(local));
        }

        [Theory]
        [InlineData("TouchType2", "TouchType2.exe", @"\TouchType2.exe")]
        [InlineData("source", "TouchType 2.exe", @"\TouchType 2.exe")]
        [InlineData("source", "Touch Type3.exe", @"\Touch Type3.exe")]
        public void Migrate_accepts_the_other_program_names(string folder, string program, string name)
        {
            // The "TouchType2" case gives the folder a name other than "source".
            var install = Path.Combine(temp, folder);
            Write(install, "Reports/", program);
            Open();
            Find<TextBox>("txtTouchTpe3Path").Text = install;

            Assert.Equal(new[] { "" }, Migrate());
            Assert.Equal(name, Find<TextBox>("txtProgramName").Text);
        }

        [Fact]
        public void Close_closes_the_window()
        {
            Open();
            Find<Button>("btnclose").PerformClick();

            // Clicking the close button must leave the form disposed.
            Assert.True(form.IsDisposed);
        }

        /// <summary>
        /// Passing form.Show as the action also captures any boxes raised while the window loads.
        /// </summary>
        List<string> Open() => Dialogs(form.Show);

        List<string> Migrate() => Dialogs(Find<Button>("btnMigration").PerformClick);

        /// <summary>
        /// The search includes nested controls, and Single throws if the name matches zero controls
        /// or more than one.
        /// </summary>
        T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true).Single();

        /// <summary>
        /// Runs the action and returns the caption of each message box it showed; a timer closes
        /// them, as the modal loop keeps it ticking.
        /// </summary>
        List<string> Dialogs(Action action)
        {
            var captions = new List<string>();
            // A Forms timer ticks on the UI thread's message loop, and a modal box pumps that
            // loop, so ticks fire while the action is blocked.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    // The open forms are copied with ToList first, because closing a form changes
                    // Application.OpenForms during the loop.
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                    {
                        captions.Add(dialog.Text);
                        dialog.Close();
                    }
                };
                timer.Start();
                // The action runs synchronously, and the timer is disposed only after it returns.
                action();
            }
            return captions;
        }

        /// <summary>Creates each file (or, ending in '/', each folder) under the root.</summary>
        static void Write(string root, params string[] paths)
        {
            foreach (var path in paths.Select(p => Path.Combine(root, p)))
            {
                // For "root/Reports/", GetDirectoryName yields "root/Reports", so this creates the
                // folder itself; for a file, it creates the file's parent folder.
                Directory.CreateDirectory(Path.GetDirectoryName(path));
                // Path.Combine keeps the trailing slash, which marks the entry as a folder only.
                if (!path.EndsWith("/"))
                {
                    File.WriteAllText(path, "x");
                }
            }
        }
    }
}
