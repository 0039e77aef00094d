/*
 * Turns the col, car3 and car4 sections of a text file into editable objects and writes them back
 * in place. Read tags each object with the index of its source line. The form edits those objects,
 * and Save passes them to Write with the original lines, so only the tagged lines change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace X_Car_Color_Editor
{
    static class Program
    {
        /// <summary>
        /// Opens the colour file named by the first argument, or picked in a dialog, for editing.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string path;
            if (args.Length > 0) path = args[0];
            else
            {
                OpenFileDialog dialog = new OpenFileDialog();
                if (dialog.ShowDialog() != DialogResult.OK) return;
                path = dialog.FileName;
            }
            // Items store indexes into this exact array, so Save reuses it instead of rereading
            // the file.
            string[] lines = File.ReadAllLines(path);
            List<object> items = Read(lines);

            Form form = new Form { Text = path };
            ListBox list = new ListBox { Dock = DockStyle.Left, DisplayMember = "Name" };
            list.Items.AddRange(items.ToArray());
            PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill };
            // The grid edits the selected instance held in items, so Save writes whatever was
            // changed here.
            list.SelectedIndexChanged += (sender, e) => grid.SelectedObject = list.SelectedItem;
            Button save = new Button { Text = "Save", Dock = DockStyle.Bottom };
            save.Click += (sender, e) => File.WriteAllLines(path, Write(lines, items));
            form.Controls.AddRange(new Control[] { grid, list, save });
            Application.Run(form);
        }

        /// <summary>
        /// Makes the items of the col, car3 and car4 sections, each ended by "end"; comments and
        /// other sections are skipped.
        /// </summary>
        public static List<object> Read(string[] lines)
        {
            List<object> items = new List<object>();
            string section = null;
            int id = 0;
            // i counts every raw line, blank and comment lines included, so an item's line index
            // points at its real place in the file.
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                // Outside a section, the next non-blank, non-comment line names a section; lines
                // of any other section are skipped until its end.
                if (section == null) section = line;
                else if (line == "end") section = null;
                else if (section == "col") items.Add(new ColorInfo(line, id++, i));
                else if (section == "car3") items.Add(new Vehicle_Car3(line, i));
                else if (section == "car4") items.Add(new Vehicle_Car4(line, i));
            }
            return items;
        }

        /// <summary>
        /// Puts each item back over its own line, in the form its constructor reads.
        /// </summary>
        public static string[] Write(string[] lines, List<object> items)
        {
            // The copy keeps headers, end lines, comments and skipped sections exactly as read.
            string[] written = (string[])lines.Clone();
            foreach (object item in items)
            {
                ColorInfo color = item as ColorInfo;
                if (color != null)
                {
                    written[color.LineIndex] = String.Format("{0},{1},{2},{3},{4}#{5}", color.Color.R, color.Color.G, color.Color.B, color.PolicePrefix, color.PoliceColor, color.Name);
                    continue;
                }
                Vehicle_Car3 car = (Vehicle_Car3)item;
                StringBuilder text = new StringBuilder(car.Name);
                // Set k is written as the k-th value of each OtherInfo list joined by commas, so
                // the round-trip test gets back "taxi 1,0,1,0 0,1,0,2".
                for (int set = 0; set < car.Count; set++) text.Append(' ').Append(String.Join(",", car.OtherInfo.Select(list => list[set])));
                written[car.LineIndex] = text.ToString();
            }
            return written;
        }
    }
}
