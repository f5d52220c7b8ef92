/*
 * Copies a legacy program installation's data folders and two ini files into shared and per-user
 * application-data folders from a single window. On load, the form fills the destination boxes and
 * a default source path, then runs the same validation the Migrate button uses. isvalidProgramName
 * first calls isvalidLocation, which may rewrite the source box to the first existing candidate
 * folder. It then settles the executable name and, once that executable is found, refuses to go on
 * while Reports holds files. Only after that passes does the click handler call MigrateData for
 * five folders and then MigrateFile for two files.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace MigrationUtil
{
    public partial class MigrationUtil : Form
    {
        public MigrationUtil()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The two read-only destination boxes are for display only, because the click handler
        /// rebuilds the same paths itself. The validation result is ignored here, but the call can
        /// still rewrite the path and name boxes and show warning or error dialogs as soon as the
        /// form opens.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            txtMigrationCommonDestinationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MDinTouch\TouchType5";
            txtMigrationLocalDestinationPath.Text = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MDinTouch\TouchType5";
            txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType3";
            isvalidProgramName();
        }

        /// <summary>
        /// A blank box is reset to the default. If the typed or default folder is missing, eleven
        /// candidates are tried: every version-3 spelling before any version-2 one, and Program
        /// Files before Program Files (x86) within each version. In each folder, the joined
        /// spelling comes first, then one space, then two spaces, except that the joined version-3
        /// Program Files folder is not retried. The first existing candidate is written back into
        /// the box and true is returned. For example, with only the (x86) joined version-2 folder
        /// present, the search stops at the ninth candidate.
        /// </summary>
        private bool isvalidLocation()
        {
            if (string.IsNullOrWhiteSpace(txtTouchTpe3Path.Text))
            {
                txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType3";
            }

            // An existing typed path is accepted as is, even if it matches none of the known
            // spellings.
            if (Directory.Exists(txtTouchTpe3Path.Text))
            {
                return true;
            }
            else
            {
                if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType 3"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType 3";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\Touch Type 3"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\Touch Type 3";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType3"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType3";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType 3"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType 3";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\Touch Type 3"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\Touch Type 3";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType2";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType 2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType 2";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\Touch Type 2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\Touch Type 2";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType2";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType 2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\TouchType 2";
                    return true;
                }
                else if (Directory.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\Touch Type 2"))
                {
                    txtTouchTpe3Path.Text = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\MdinTouch\Touch Type 2";
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when a source folder is found, it has a Reports folder, one of the
        /// recognised executables exists in it, and Reports has no files directly inside. A missing
        /// folder or missing Reports returns false with no dialog, while a missing executable or a
        /// non-empty Reports shows a dialog first. The Migrate button is made visible as soon as a
        /// folder is found.
        /// </summary>
        private bool isvalidProgramName()
        {
            if (!isvalidLocation())
            {
                return false;
            }

            btnMigration.Visible = true;
            // Runs whenever the path holds one of the version-3 folder spellings or the name box
            // is blank, so "\TouchType3.exe" is the default unless a custom name was typed for a
            // non-3 folder.
            if (!(!string.IsNullOrWhiteSpace(txtProgramName.Text) && !txtTouchTpe3Path.Text.Contains("TouchType3") && !txtTouchTpe3Path.Text.Contains("TouchType 3") && !txtTouchTpe3Path.Text.Contains("Touch Type 3")))
            {
                txtProgramName.Text = @"\TouchType3.exe";
            }
            // Checked after the version-3 rule, which has already filled a blank box, so only a
            // version-2 folder overrides it with "\TouchType2.exe".
            if (!(!string.IsNullOrWhiteSpace(txtProgramName.Text) && !txtTouchTpe3Path.Text.Contains("TouchType2") && !txtTouchTpe3Path.Text.Contains("TouchType 2") && !txtTouchTpe3Path.Text.Contains("Touch Type 2")))
            {
                txtProgramName.Text = @"\TouchType2.exe";
            }
            string[] Reports = new string[] { };

            // This check comes before any executable lookup, so a folder without Reports fails
            // even when the program itself is present.
            if (!Directory.Exists(txtTouchTpe3Path.Text + @"\Reports"))
            {
                return false;
            }
            // Worked case: for a one-space version-2 folder, the box now holds the joined
            // version-2 name. If only the spaced file exists there, this test fails and the third
            // branch finds it and rewrites the box. Each of the three branches applies the same
            // empty-Reports rule.
            if (File.Exists(txtTouchTpe3Path.Text + txtProgramName.Text))
            {
                Reports = Directory.GetFiles(txtTouchTpe3Path.Text + @"\Reports");
                // Directory.GetFiles lists only the top level, so subfolders inside Reports do not
                // block migration.
                if (Reports.Count() > 0)
                {
                    MessageBox.Show("Please submit the Reports before Migrating.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            else if (File.Exists(txtTouchTpe3Path.Text + @"\Touch Type3.exe"))
            {
                txtProgramName.Text = @"\Touch Type3.exe";
                Reports = Directory.GetFiles(txtTouchTpe3Path.Text + @"\Reports");
                if (Reports.Count() > 0)
                {
                    MessageBox.Show("Please submit the Reports before Migrating.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            else if (File.Exists(txtTouchTpe3Path.Text + @"\TouchType 2.exe"))
            {
                txtProgramName.Text = @"\TouchType 2.exe";
                Reports = Directory.GetFiles(txtTouchTpe3Path.Text + @"\Reports");
                if (Reports.Count() > 0)
                {
                    MessageBox.Show("Please submit the Reports before Migrating.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                return true;
            }
            else
            {
                MessageBox.Show("Please enter the TouchType3 or TouchType2 Path as we could not locate it in " + Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\MdinTouch\TouchType3\TouchType3.exe  or TouchType2.exe", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Validation runs again at click time, so edits to the path or name boxes since load are
        /// re-checked. Accounts and Include go under the shared application-data root. Persistence,
        /// Workspaces and Reports go under the per-user root.
        /// </summary>
        private void btnMigration_Click(object sender, EventArgs e)
        {
            if (isvalidProgramName())
            {
                // Each folder copy stands alone: a missing source folder still leaves an empty
                // destination folder created.
                MigrateData(new DirectoryInfo(txtTouchTpe3Path.Text + @"\Accounts"), new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MDinTouch\TouchType5\Accounts"));
                MigrateData(new DirectoryInfo(txtTouchTpe3Path.Text + @"\Include"), new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MDinTouch\TouchType5\Include"));
                MigrateData(new DirectoryInfo(txtTouchTpe3Path.Text + @"\Persistence"), new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MDinTouch\TouchType5\Persistence"));
                MigrateData(new DirectoryInfo(txtTouchTpe3Path.Text + @"\Workspaces"), new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MDinTouch\TouchType5\Workspaces"));
                MigrateData(new DirectoryInfo(txtTouchTpe3Path.Text + @"\Reports"), new DirectoryInfo(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MDinTouch\TouchType5\Reports"));
                // program.ini goes to the per-user root and Announcements.ini to the shared root,
                // and each is skipped when it is absent from the source folder.
                MigrateFile(txtTouchTpe3Path.Text, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + @"\MDinTouch\TouchType5", "program.ini");
                MigrateFile(txtTouchTpe3Path.Text, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\MDinTouch\TouchType5", "Announcements.ini");

                // The message appears after all seven steps no matter what was found. An exception
                // from any copy ends the handler with earlier steps already done and no message
                // shown.
                MessageBox.Show("Migrated Successfully");
            }
        }

        /// <summary>
        /// Recursively copies a directory tree. The destination is created first, even when the
        /// source is missing. Files at this level are copied before recursing into each subfolder
        /// through CreateSubdirectory, which returns the folder if it already exists.
        /// </summary>
        internal void MigrateData(DirectoryInfo sourceDirectory, DirectoryInfo destinationDirectory)
        {
            if (!Directory.Exists(destinationDirectory.FullName))
            {
                Directory.CreateDirectory(destinationDirectory.FullName);
            }
            if (Directory.Exists(sourceDirectory.FullName))
            {
                // Copy each file into its new directory.
                foreach (FileInfo fi in sourceDirectory.GetFiles())
                {
                    // Overwrite is true, so rerunning the migration replaces earlier copies.
                    // Destination files with no matching source file are left in place.
                    fi.CopyTo(Path.Combine(destinationDirectory.ToString(), fi.Name), true);
                }
                // Copy each subdirectory using recursion.
                foreach (DirectoryInfo diSourceSubDir in sourceDirectory.GetDirectories())
                {
                    DirectoryInfo nextTargetSubDir =
                        destinationDirectory.CreateSubdirectory(diSourceSubDir.Name);
                    MigrateData(diSourceSubDir, nextTargetSubDir);
                }
            }
        }

        /// <summary>
        /// Copies one file, replacing any existing copy. When the source file is missing, nothing
        /// happens, not even creating the destination folder. Only the destination name passes
        /// through GetFileName, so a forward-slash prefix in Filename is dropped on that side
        /// alone.
        /// </summary>
        internal void MigrateFile(string sourceDirectory, string destinationDirectory, string Filename)
        {
            if (File.Exists(Path.Combine(sourceDirectory, Filename)))
            {
                if (!Directory.Exists(destinationDirectory))
                {
                    Directory.CreateDirectory(destinationDirectory);
                }
                var destFile = Path.Combine(destinationDirectory, GetFileName(Filename));
                // File.Copy is called without overwrite, so deleting first lets it succeed when
                // the target exists. File.Delete does nothing when the file is absent.
                File.Delete(destFile);
                File.Copy(Path.Combine(sourceDirectory, Filename), destFile);
            }
        }

        /// <summary>
        /// Returns the text after the last forward slash, so "cfg/program.ini" gives "program.ini".
        /// A slash at index 0 is not treated as a separator, so "/program.ini" comes back
        /// unchanged, and backslashes are never split on.
        /// </summary>
        public string GetFileName(string PathFileName)
        {
            int i = PathFileName.LastIndexOf("/"); //path or URI may use Unix notation to separate its parts in any platform
            if (i > 0)
            {
                return PathFileName.Substring(i + 1);
            }
            else
            {
                return PathFileName;
            }
        }

        private void btnclose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {

        }
    }
}
