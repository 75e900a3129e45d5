using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace testmultitermitf.Tests
{
    // The button "Connect to multiterm" on the program's own form, against the MultiTerm stand-in
    // (stubs/MultiTerm, on LD_LIBRARY_PATH), its local repository being a fresh current folder
    // that each test makes and leaves current.
    public class ConnectTests
    {
        private static string[] Connect(Action setUp)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            // The folder stays current after the test, so each test sees only the .sdltb files its
            // own set-up wrote.
            Directory.SetCurrentDirectory(folder);
            setUp();
            using (fName form = new fName())
            {
                form.Show();
                Field<Button>(form, "btConnect").PerformClick();
                // Removing CR and trimming trailing newlines stops Split from giving an empty last
                // entry: "a\r\nb\n" gives ["a","b"].
                return Field<RichTextBox>(form, "eLog").Text.Replace("\r", "").TrimEnd('\n').Split('\n');
            }
        }

        private static T Field<T>(fName form, string name)
        {
            // This reads a private instance field by name, so renaming the field in fName makes
            // GetField return null and this line throw.
            return (T)typeof(fName).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private static void FvFiles()
        {
            Directory.CreateDirectory(@"e:\");
            File.WriteAllText(@"e:\testfv.xdt", "<termbase definition/>");
        }

        [Fact]
        public void OpensListsAndAddsTermbasesButCreatesNoneUnderATakenName()
        {
            string[] log = Connect(() =>
            {
                FvFiles();
                // The repository lists files in ordinal order of their paths, so "e:\t3" comes
                // before "fvTermbase" ('e' < 'f'), and "t1" comes before "test_JA" ('1' < 'e').
                // This gives the order of the last four names below.
                foreach (string name in new[] { "test_JA", "t1", "fvTermbase", @"e:\t3" })
                    File.WriteAllText(name + ".sdltb", "def " + name);
            });
            Assert.Equal(new[]
            {
                "Creating object",
                "Connection status to local repository:True",
                "Name:test_JA def test_JA",
                "Error exporting to SDLTB (Termbase does not exist)",
                "Name:t1 def t1",
                "Error exporting to SDLTB (Termbase does not exist)",
                "Name:fvTermbase def fvTermbase",
                "There are 4 termbases in the local repo.",
                @"Name:e:\t3 def e:\t3",
                "Name:fvTermbase def fvTermbase",
                "Name:t1 def t1",
                "Name:test_JA def test_JA",
            }, log.Take(log.Length - 1));
            // Only the start of the final line is checked here.
            Assert.StartsWith("Failed to create new termbase ", log[log.Length - 1]);
        }

        [Fact]
        public void FailsToAddAMissingTermbaseAndCreatesANewOneFromTheDefinition()
        {
            // With no .sdltb files in the folder the repository is empty, so the count line reads
            // 0.
            string[] log = Connect(FvFiles);
            Assert.Equal("There are 0 termbases in the local repo.", log[log.Length - 2]);
            Assert.StartsWith(@"Failed to Add new termbase ", log[log.Length - 1]);
            Assert.Contains(" code:", log[log.Length - 1]);
            // The new termbase is a copy of the definition that FvFiles wrote.
            Assert.Equal("<termbase definition/>", File.ReadAllText(Path.Combine(@"e:\", "test_JA.sdltb")));
        }
    }
}
