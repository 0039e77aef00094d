/*
 * Holds one car color entry: an RGB color, a name, two police strings, an ID and the index of its
 * source text line. It is built from values directly or parsed from a line such as "255,0,0,P,1 #
 * Red", giving red (255,0,0), prefix "P", police color "1" and name "Red".
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace X_Car_Color_Editor
{
    class ColorInfo
    {
        private Color Xcolor;
        private String Xname, XpolicePrefix, XpoliceColor;
        private int Xid;

        public int LineIndex;

        public ColorInfo(Color Xcolor, String Xname, String XpolicePrefix, String XpoliceColor, int Xid, int lineIndex)
        {
            this.Xcolor = Xcolor;
            this.Xname = Xname;
            this.XpolicePrefix = XpolicePrefix;
            this.XpoliceColor = XpoliceColor;
            this.Xid = Xid;
            this.LineIndex = lineIndex;
        }
        public ColorInfo(String trimmedLine, int Xid,int lineIndex)
        {
            // Only text between the first and second '#' becomes the name; a line without '#'
            // throws IndexOutOfRangeException at split[1].
            String[] split = trimmedLine.Split('#');
            String[] parts = split[0].Trim().Split(',');
            this.Xid = Xid;
            Xname = split[1].Trim();
            // Non-numeric components make Convert.ToInt32 throw FormatException; values outside
            // 0–255 make Color.FromArgb throw ArgumentException.
            Xcolor = Color.FromArgb(Convert.ToInt32(parts[0]), Convert.ToInt32(parts[1]), Convert.ToInt32(parts[2]));
            XpolicePrefix = parts[3].Trim();
            XpoliceColor = parts[4].Trim();
            this.LineIndex = lineIndex;
        }
        public int ID
        {
            get { return Xid; }
            set { Xid = value; }
        }
        public String Name
        {
            get { return Xname; }
            set { Xname = value; }
        }
        public Color Color
        {
            get { return Xcolor; }
            set { Xcolor = value; }
        }
        public String PoliceColor
        {
            get { return XpoliceColor; }
            set { XpoliceColor = value; }
        }
        public String PolicePrefix
        {
            get { return XpolicePrefix; }
            set { XpolicePrefix = value; }
        }
    }
}
