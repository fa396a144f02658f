/*
 * Runs the built TableMaker program in a fresh temporary folder, types answers into its standard
 * input, and checks its exit code and the files it leaves there. One test checks that the page
 * replaces a longer earlier file and holds the login guard and table rows. The other checks that a
 * bad lesson count gives a nonzero exit and no file.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;
namespace TableMaker
{
    public class ProgramTests
    {
        // Starts the built program as a user does, in the given folder, typing the answers.
        static int Run(string folder, string answers)
        {
            ProcessStartInfo start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "TableMaker.dll"))
            {
                WorkingDirectory = folder,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(answers);
                // Closing input means a read past the last answer gets end of input instead of
                // waiting.
                process.StandardInput.Close();
                process.WaitForExit();
                return process.ExitCode;
            }
        }

        [Fact]
        public void WritesThePageOverAnEarlierOne()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            string page = Path.Combine(folder, "Math.php");
            // Any filler the new page fails to overwrite would show up as "xx".
            File.WriteAllText(page, new string('x', 2000));

            // Answers: subject Math, 2 lessons; Algebra with 2 items (ppt "Intro", video "Talk"),
            // then Geometry with 0 items.
            Assert.Equal(0, Run(folder, "Math\n2\nAlgebra\n2\nIntro\nppt\nintro.ppt\nTalk\nvideo\nhttp://v/talk.mp4\nGeometry\n0\n"));

            string html = File.ReadAllText(page);
            Assert.StartsWith("<?PHP require_once('./include/membersite_config.php');if(!$fgmembersite->CheckLogin()){$fgmembersite->RedirectToURL('login.php');exit;}?>", html);
            Assert.Contains("<tr> <td>Algebra</td><td><img src='images/ppt.png' alt='pic' width='15' height='15'/><a href='intro.ppt'>Intro</a><br/>" +
                "<img src='images/video.png' alt='pic' width='15' height='15'/><a href='http://v/talk.mp4'>Talk</a><br/></td></tr>" +
                "<tr> <td>Geometry</td><td></td></tr></table>", html);
            Assert.DoesNotContain("xx", html);
        }

        [Fact]
        public void BadLessonCountEndsWithoutAPage()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;

            // A count of 256 must end the run before any file is created.
            Assert.NotEqual(0, Run(folder, "Math\n256\n"));
            Assert.Empty(Directory.GetFiles(folder));
        }
    }
}
