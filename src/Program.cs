using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using AxSHDocVw;

namespace xWorkout
{
    static class Program
    {
        /// <summary>
        /// Shows the workout sheet for the exercise file named by the first argument; with no
        /// argument the list stays null and the sheet is empty.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            ArrayList exercises = null;
            if (args.Length > 0)
            {
                exercises = ReadExercises(args[0]);
            }

            Form form = new Form();
            form.Text = "xWorkout";
            AxWebBrowser wb = new AxWebBrowser();
            wb.Dock = DockStyle.Fill;
            form.Controls.Add(wb);
            // The browser control navigates only once it is created, so the page is built on Load.
            form.Load += delegate { new BuildWorkout().RefreshHTMLFile(exercises, wb); };
            Application.Run(form);
        }

        /// <summary>
        /// Reads one exercise a line: Type,Name,Sets,Reps,Time,Intensity. Fields left off or
        /// empty stay null.
        /// </summary>
        public static ArrayList ReadExercises(String path)
        {
            ArrayList exercises = new ArrayList();
            foreach (String line in File.ReadAllLines(path))
            {
                if (line.Length == 0)
                {
                    continue;
                }
                String[] f = line.Split(',');
                Exercise e = new Exercise();
                e.Type = int.Parse(f[0]);
                e.Name = Field(f, 1);
                e.Sets = Field(f, 2);
                e.Reps = Field(f, 3);
                e.Time = Field(f, 4);
                e.Intensity = Field(f, 5);
                exercises.Add(e);
            }
            return exercises;
        }

        private static String Field(String[] f, int i)
        {
            if (i < f.Length && f[i].Length > 0)
            {
                return f[i];
            }
            return null;
        }
    }
}
