/*
 * Both tests pass exercise lists to BuildWorkout.RefreshHTMLFile and read back the page it leaves
 * at template.html in the temp folder. The first checks the order of rows, which types are left
 * out, and escaping. The second checks that a null list still gives a complete empty sheet, and
 * that a list holding a non-Exercise throws and leaves no page file.
 */
using System;
using System.Collections;
using System.IO;
using AxSHDocVw;
using Xunit;

namespace xWorkout.Tests
{
    public class BuildWorkoutTests
    {
        /// <summary>
        /// Both tests read this one path, so each read depends on the RefreshHTMLFile call just
        /// before it.
        /// </summary>
        private static readonly string Page = Path.GetTempPath() + "template.html";

        [Fact]
        public void ExerciseFileBecomesTheSheetTheBrowserShows()
        {
            string input = Path.GetTempFileName();
            File.WriteAllLines(input, new string[] {
                "1,Bench press,3,10",
                "2,Rowing machine,,,20 min,Moderate",
                "3,Stretching,1,1,5 min,Low",
                "1,Squat,5,5",
                "1,Farmer's walk <heavy>,3,40 m" });
            // Rowing's empty Sets and Reps become null, and Squat's missing fifth and sixth fields
            // leave Time and Intensity null.
            ArrayList exercises = Program.ReadExercises(input);
            File.Delete(input);

            AxWebBrowser wb = new AxWebBrowser();
            new BuildWorkout().RefreshHTMLFile(exercises, wb);

            string html = File.ReadAllText(Page);
            // The stub browser shows the text of the file it navigated to, so equal text means it
            // was sent to this page.
            Assert.Equal(html, wb.Text);
            int cardio = html.IndexOf("<b>Cardio</b>");
            int bench = html.IndexOf(">Bench press<");
            int squat = html.IndexOf(">Squat<");
            int rowing = html.IndexOf(">Rowing machine<");
            Assert.True(0 < bench && bench < squat && squat < cardio && cardio < rowing);
            // Each search starts at the exercise's own offset, so the 3 and 10 are found in the
            // Bench press row.
            Assert.True(html.IndexOf(">3<", bench) < html.IndexOf(">10<", bench));
            Assert.True(html.IndexOf(">10<", bench) < squat);
            Assert.True(html.IndexOf(">5<", squat) < cardio);
            Assert.True(html.IndexOf(">20 min<", rowing) < html.IndexOf(">Moderate<", rowing));
            // Type 3 fits neither table, so Stretching must not appear.
            Assert.DoesNotContain("Stretching", html);
            Assert.Contains(">Farmer&#39;s walk &lt;heavy&gt;<", html);
            Assert.DoesNotContain(": \"100%\"", html);
            Assert.DoesNotContain("20px text", html);
        }

        [Fact]
        public void NullListGivesEmptySheetAndForeignElementWritesNothing()
        {
            AxWebBrowser wb = new AxWebBrowser();
            new BuildWorkout().RefreshHTMLFile(null, wb);
            string html = File.ReadAllText(Page);
            Assert.Contains("<b>Weights</b>", html);
            Assert.Contains("<b>Cardio</b>", html);
            Assert.Contains("</html>", html);
            Assert.DoesNotContain("&nbsp;</span></div></td></tr>", html);

            ArrayList bad = new ArrayList();
            bad.Add("not an exercise");
            Assert.Throws<InvalidCastException>(delegate { new BuildWorkout().RefreshHTMLFile(bad, wb); });
            // The failing call also removes the page that the null-list call above had written.
            Assert.False(File.Exists(Page));
        }
    }
}
