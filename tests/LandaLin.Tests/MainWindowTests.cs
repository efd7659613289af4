/*
 * Turns off parallel runs for the whole assembly, since these tests share Application.OpenForms
 * (which the message-box timer scans) and the database file. The tests check that a side button on
 * the main window opens its screen, and that the backup and restore dialogs copy the database
 * file. Dialogs are never shown: a file name is set and FileDialog's non-public OnFileOk is
 * invoked through reflection, so the form's FileOk handlers run as if a user had confirmed.
 */
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LandaLin.Tests
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;
    using static posLibrary.utility;

    public class MainWindowTests
    {
        [Fact]
        public void SideButtonOpensItsScreen()
        {
            BaseTemplate main = Screens.Open(new BaseTemplate());
            Screens.Click(main, "Bank_base_btn");
            // Single fails if the click opened no Bank form or more than one.
            Form opened = Application.OpenForms.OfType<Bank>().Single();
            Assert.True(opened.Visible);
            opened.Close();
            main.Close();
        }

        /// <summary>
        /// Finds the form's dialog field by name, sets the chosen file, and raises FileOk on it.
        /// </summary>
        private static void FileOk(BaseTemplate main, string dialog, string fileName)
        {
            FileDialog fileDialog = Screens.Field<FileDialog>(main, dialog);
            fileDialog.FileName = fileName;
            typeof(FileDialog).GetMethod("OnFileOk", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fileDialog, new object[] { new CancelEventArgs() });
        }

        [Fact]
        public void BackUpThenRestoreCopiesTheDatabaseFile()
        {
            // Back Up and Restore build the path from the folder of the running exe; under the
            // test host that is the host's folder, so the database is laid there for this test.
            string database = Application.StartupPath + "/DB/POSSolution.sdf";
            Directory.CreateDirectory(Path.GetDirectoryName(database));
            File.Copy(AppDomain.CurrentDomain.BaseDirectory + "DB/POSSolution.sdf", database, true);
            // Keeps the original bytes, which the backup and the restored file are both compared
            // against.
            byte[] saved = File.ReadAllBytes(database);
            BaseTemplate main = Screens.Open(new BaseTemplate());
            string backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".sdf");
            try
            {
                // A backup that cannot be written lets go of the database again.
                Assert.Contains("Error", Screens.Messages(() => FileOk(main, "saveFileDialog1", Path.Combine(backup + ".none", "copy.sdf"))).Single());
                // This write would fail with an IOException if the failed backup still held the
                // file open.
                File.WriteAllBytes(database, saved);
                Assert.Equal(new[] { "backup file saved" }, Screens.Messages(() => FileOk(main, "saveFileDialog1", backup)).Select(m => m.Trim()));
                Assert.Equal(saved, File.ReadAllBytes(backup));

                // Changing the database first lets the restore be seen copying the backup back
                // over it.
                File.WriteAllText(database, "changed since the backup");
                Assert.Contains("file Restored", Screens.Messages(() => FileOk(main, "openFileDialog1", backup)).Single());
                Assert.Equal(saved, File.ReadAllBytes(database));

                // The .txt copy has the same bytes as the backup, so the refusal rests on the
                // extension alone, and the database keeps its changed text.
                string other = Path.ChangeExtension(backup, ".txt");
                File.Copy(backup, other);
                File.WriteAllText(database, "changed again");
                Assert.Contains("Error wrong file type", Screens.Messages(() => FileOk(main, "openFileDialog1", other)).Single());
                Assert.Equal("changed again", File.ReadAllText(database));
            }
            finally
            {
                main.Close();
                // Removes the DB folder laid under the test host's folder.
                Directory.Delete(Path.GetDirectoryName(database), true);
            }
        }
    }
}
