/*
 * Runs the built program in a fresh temp folder holding persons.csv, then compares its printed
 * lines with expected records. Each test hands RunOn the file text, and gets back the non-empty
 * output lines after a zero exit code is asserted.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OpenAndParseFile.Tests
{
    public class ProgramTests
    {
        static string[] RunOn(string strContent)
        {
            string strFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strFolder);
            File.WriteAllText(Path.Combine(strFolder, "persons.csv"), strContent);

            var info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "OpenAndParseFile.dll"))
            {
                WorkingDirectory = strFolder,
                RedirectStandardOutput = true
            };
            using (var process = Process.Start(info))
            {
                // Reading all output before WaitForExit keeps a full output pipe from blocking the
                // child forever.
                string strOutput = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Directory.Delete(strFolder, true);
                Assert.Equal(0, process.ExitCode);
                // RemoveEmptyEntries drops the empty element a trailing newline would leave.
                return strOutput.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
            }
        }

        [Fact]
        public void PrintsEachPersonOfTheFileNamedByPathFile()
        {
            string[] lines = RunOn("1,Ann,Lee,F,UK,34,1990-05-01,7\n2,Bob,Ray,M,US,41,1985-11-23,8");

            Assert.Equal(new[] { "1,Ann,Lee,F,UK,34,1990-05-01,7", "2,Bob,Ray,M,US,41,1985-11-23,8" }, lines);
        }

        [Fact]
        public void SkipsLineEndsAndBlankLinesAndKeepsDefaultsOfBadFields()
        {
            string[] lines = RunOn("1,Ann,Lee,F,UK,34,1990-05-01,7\r\n2,Bob,,M,US,x,notadate,8,extra\r\n\r\n3,Cy\r\n");

            // Expected: age "x" gives 0, "notadate" gives 1900-01-01, "extra" is dropped, the
            // blank line is skipped, and "3,Cy" keeps defaults.
            Assert.Equal(new[] { "1,Ann,Lee,F,UK,34,1990-05-01,7", "2,Bob,,M,US,0,1900-01-01,8", "3,Cy,,,,0,0001-01-01,0" }, lines);
        }
    }
}
