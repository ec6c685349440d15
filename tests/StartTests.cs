/*
 * Runs Main with no argument, expecting 1. It then runs Main on a folder holding an m4a, a wma and
 * a text file, answering yes and capturing the console.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Zalnodor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainPrintsTheSongsOfTheFolderAfterYes()
        {
            Assert.Equal(1, Program.Main(new string[0]));

            string dir = TestFiles.NewFolder("Artist", "Album");
            TestFiles.M4a(Path.Combine(dir, "one.m4a"), "M4A ", TestFiles.Item("©nam", "First"), TestFiles.Item("©gen", "Jazz"));
            // The WMA has no album descriptor, so its expected "Album" comes from its folder.
            TestFiles.Wma(Path.Combine(dir, "two.wma"), "Second", "Singer", false, "WM/TrackNumber", "2");
            File.WriteAllText(Path.Combine(dir, "notes.txt"), "not a song");

            TestFiles.Answer(dialog => dialog.AcceptButton.PerformClick());
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Program.Main(new[] { Path.GetDirectoryName(dir) }));
            }
            finally
            {
                // Restoring Console.Out in finally keeps a failing Main from leaving later tests
                // writing into this StringWriter.
                Console.SetOut(console);
            }

            // The text file yields no line, so two remain. Directory.GetFiles fixes no order, so
            // each song is looked for in any line.
            string[] lines = output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(2, lines.Length);
            Assert.StartsWith("1. ", lines[0]);
            Assert.StartsWith("2. ", lines[1]);
            Assert.Contains(lines, line => line.EndsWith(". First | Artist | Album | Jazz | 0 | one.m4a"));
            Assert.Contains(lines, line => line.EndsWith(". Second | Singer | Album |  | 2 | two.wma"));
        }
    }
}
