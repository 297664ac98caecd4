/*
 * Builds a printable workout sheet as HTML from a list of exercises, writes it to a fixed file in
 * the temp directory, and points an embedded browser control at that file. RefreshHTMLFile is the
 * single entry point: it deletes any earlier copy, builds the whole page as one string, then
 * writes it and navigates. Exercises are split by their Type value into two tables, Type 1 under a
 * Weights banner and Type 2 under a Cardio banner. Each row ends with an empty Done cell for
 * ticking off by hand. Every call writes the same file name, so each refresh replaces the page
 * shown before.
 */
using System;
using System.IO;
using System.Collections;
using System.Windows.Forms;
using AxSHDocVw;
using mshtml;

namespace xWorkout
{
    /// <summary>
    /// Holds no fields, so one instance can be reused for any number of refreshes; each call
    /// rebuilds the page from nothing.
    /// </summary>
    class BuildWorkout
    {
        /// <summary>
        /// GetTempPath returns the directory with a trailing separator, which is why callers append
        /// a bare file name to it instead of using Path.Combine.
        /// </summary>
        private String GetTempDir()
        {
            return System.IO.Path.GetTempPath();
        }

        /// <summary>
        /// A null exercises list still produces a full page, with both tables showing only their
        /// header rows. Each element is cast to Exercise by the foreach loops, so any other element
        /// type throws InvalidCastException. Items whose Type is neither 1 nor 2 appear in neither
        /// table.
        /// </summary>
        public void RefreshHTMLFile(ArrayList exercises, AxWebBrowser wb)
        {
            // The same path is used on every call and by every instance, so two refreshes running
            // at once would write the same file.
            string file = GetTempDir() + @"template.html";

            // Clears out the previous page first; if another process holds the file open, Delete
            // throws and the method stops before anything is written or shown.
            if (System.IO.File.Exists(file))
            {
                System.IO.File.Delete(file);
            }

            String html = "";

            // Page head, centered title heading and a one-cell blue banner table labelled Weights,
            // which sits above the weights table itself.
            html = "<!DOCTYPE HTML PUBLIC \" -//W3C//DTD HTML 4.0 Transitional//EN\">";
            html = html + "<html><head><title>Trainingsite.example Workout</title></head>";
            html = html + "<body style = \"color: rgb(0, 0, 0); background-color: rgb(255, 255, 255);\">";
            html = html + "<div style=\"text-align: center;\"><h2>Trainingsite.example Workout</h2></div>";
            html = html + "<table style=\"width: 100%; height: 20px; text-align: left; margin-left: auto; margin-right: auto;\" cellpadding=\"0\" cellspacing=\"0\" cols=\"1\">";
            html = html + "<tbody>";
            html = html + "<tr align=\"left\" valign=\"top\">";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=#0d4eb7 width=\"100%\">";
            html = html + "<div style=\"margin: 0pt; text-align: center; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt; color: rgb(255, 255, 255);\"><b>Weights</b></span></div>";
            html = html + "</td></tr></tbody></table>";

            // The four weights columns are 61, 11, 18 and 10 percent, which adds up to 100; each
            // data row below repeats the same widths so its cells line up under these headers.
            html = html + "<table style=\"width: 100%; text-align: left; margin-left: auto; margin-right: auto;\" cellpadding=\"0\" cellspacing=\"0\" cols=\"4\">";
            html = html + "<tbody><tr align=\"left\" valign=\"top\">";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"61%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Exercise</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"11%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Sets</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"18%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Reps</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"10%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Done</b></span></div>";
            html = html + "</td>";
            html = html + "</tr>";

            // Without this check the foreach would throw on a null list; skipping it leaves only
            // the header row in the table.
            if (exercises != null)
            {
                foreach (Exercise e in exercises)
                {
                    // Only Type 1 items go into this table; the cardio pass further down walks the
                    // same list again for Type 2.
                    if (e.Type == 1)
                    {
                        html = html + "<tr align=\"left\" valign=\"top\">";
                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"61%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        // Encoding keeps markup characters in user text from being read as HTML,
                        // for example "Curl & Press" is written as "Curl &amp; Press" and displays
                        // unchanged.
                        html = html + System.Net.WebUtility.HtmlEncode(e.Name);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"11%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        // Sets and Reps are passed through the same encoding as the name and shown
                        // exactly as stored, with no formatting or number checks.
                        html = html + System.Net.WebUtility.HtmlEncode(e.Sets);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"18%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        html = html + System.Net.WebUtility.HtmlEncode(e.Reps);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"10%\">";
                        // The Done cell holds only a non-breaking space so the bordered cell keeps
                        // its height instead of collapsing when empty.
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">&nbsp;</span></div>";
                        html = html + "</td>";
                        html = html + "</tr>";
                    }

                }
            }

            // The weights table is closed here, before the Cardio banner, so the two sections
            // render as separate tables.
            html = html + "</tbody>";
            html = html + "</table>";



            html = html + "<table style=\"width: 100%; height: 20px; text-align: left; margin-left: auto; margin-right: auto;\" cellpadding=\"0\" cellspacing=\"0\" cols=\"1\">";
            html = html + "<tbody><tr align=\"left\" valign=\"top\">";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#0d4eb7\" width=\"100%\">";
            html = html + "<div style=\"margin: 0pt; text-align: center; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt; color: rgb(255, 255, 255);\"><b>Cardio</b></span></div>";
            html = html + "</td>";
            html = html + "</tr>";
            html = html + "</tbody>";
            html = html + "</table>";


            // Cardio columns are 54, 18, 18 and 10 percent, again adding up to 100, with Time and
            // Intensity in place of Sets and Reps.
            html = html + "<table style=\"width: 100%; text-align: left; margin-left: auto; margin-right: auto;\" cellpadding=\"0\" cellspacing=\"0\" cols=\"4\">";
            html = html + "<tbody><tr align=\"left\" valign=\"top\">";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"54%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Exercise</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"18%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Time</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"18%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Intensity</b></span></div>";
            html = html + "</td>";
            html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" bgcolor=\"#ffff99\" width=\"10%\">";
            html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\"><b>Done</b></span></div>";
            html = html + "</td>";
            html = html + "</tr>";

            // Second pass over the same list; within each table, rows keep the order the exercises
            // have in the list.
            if (exercises != null)
            {
                foreach (Exercise e in exercises)
                {
                    // Only Type 2 items are listed here, so an exercise never appears in both
                    // tables.
                    if (e.Type == 2)
                    {
                        html = html + "<tr align=\"left\" valign=\"top\">";
                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"54%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        html = html + System.Net.WebUtility.HtmlEncode(e.Name);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"18%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        html = html + System.Net.WebUtility.HtmlEncode(e.Time);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"18%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">";
                        html = html + System.Net.WebUtility.HtmlEncode(e.Intensity);
                        html = html + "</span></div>";
                        html = html + "</td>";

                        html = html + "<td style=\"border: 1px solid black; padding-left: 7px; padding-right: 7px;\" width=\"10%\">";
                        html = html + "<div style=\"margin: 0pt; text-align: left; text-indent: 0pt; line-height: 100%;\"><span style=\"font-size: 12pt;\">&nbsp;</span></div>";
                        html = html + "</td>";
                        html = html + "</tr>";
                    }
                }
            }

            html = html + "</tbody>";
            html = html + "</table>";

            // An empty centered div and a paragraph of two non-breaking spaces add blank space
            // below the last table.
            html = html + "<div style=\"text-align: center;\"></div>";
            html = html + "<p style=\"text-align: center;\"><span style=\"font-size: 12pt;\">&nbsp;&nbsp;</span></p>";



            html += "</body>";
            html += "</html>";

            // File.CreateText creates the file, or overwrites it, and writes UTF-8 text.
            using (System.IO.StreamWriter sw = System.IO.File.CreateText(file))
            {
                sw.Write(html);
                sw.Close();
                sw.Dispose();
                // Navigate comes after the writer is closed, so the control loads the finished,
                // flushed file rather than a partly written one.
                wb.Navigate(file);
            }

        }
    }
}
