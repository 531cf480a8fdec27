/*
 * Checks utility entry points outside the drawers: the bug report window, settings persistence and
 * the note box inspector. The bug report test takes the printed Application.OpenURL line and
 * base64-decodes the data URL after its first comma as UTF-8 HTML. It then checks that the page
 * links to the reporter and that no {0} placeholder is left. The settings test works on a fresh
 * temp file and deletes it in finally, even when an assertion fails.
 */
using System;
using System.IO;
using System.Text;
using Norsaza.StyledGUI;
using Norsaza.Utility;
using Xunit;

namespace Norsaza.Tests
{
    public class HostTests
    {
        [Fact]
        public void ReportBugOpensThePageWithTheReporterAddress()
        {
            string output = Host.Drawn(BugReporter.ShowWindow).Trim();

            Assert.StartsWith("Application.OpenURL data:text/html;base64,", output);
            string page = Encoding.UTF8.GetString(Convert.FromBase64String(output.Substring(output.IndexOf(',') + 1)));
            Assert.Contains("href=\"https://bug-reporter.example/\"", page);
            Assert.DoesNotContain("{0}", page);
        }

        [Fact]
        public void SettingsAreWrittenOnFirstLoadAndReadBackAfterSave()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            try
            {
                // Saving to a missing file writes nothing, while the first load creates the file
                // with its default and returns that default.
                SettingsUtils.SaveSettingsData(path, "lost");
                Assert.False(File.Exists(path));

                Assert.Equal("first", SettingsUtils.LoadSettingsData(path, "first"));
                Assert.Equal("first", File.ReadAllText(path));
                SettingsUtils.SaveSettingsData(path, "second");
                Assert.Equal("second", SettingsUtils.LoadSettingsData(path, "first"));

                SettingsUtils.SaveSettingsData(path, 42);
                Assert.Equal(42, SettingsUtils.LoadSettingsData(path, 7));
                SettingsUtils.SaveSettingsData(path, 1.5f);
                Assert.Equal(1.5f, SettingsUtils.LoadSettingsData(path, 7f));

                // Text that does not parse loads as 0 for both int and float, not as the default
                // passed in.
                SettingsUtils.SaveSettingsData(path, "not a number");
                Assert.Equal(0, SettingsUtils.LoadSettingsData(path, 7));
                Assert.Equal(0f, SettingsUtils.LoadSettingsData(path, 7f));
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void NoteboxInspectorDrawsNothing()
        {
            // For a Notebox target the inspector prints nothing.
            Assert.Empty(Host.Drawn(new NoteBoxInspector { target = new Notebox() }.OnInspectorGUI));
        }
    }
}
