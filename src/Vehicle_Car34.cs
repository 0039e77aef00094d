/*
 * Parses one trimmed line of a vehicle color list into a name followed by groups of integer color
 * indexes, split on spaces and commas. Vehicle_Car3 reads groups of three (primary, secondary,
 * specular), and Vehicle_Car4 passes a step of four and exposes the fourth column. Each column is
 * a list held in OtherInfo, and the named properties refer to those same lists, so changes made
 * through either appear in both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using XSplit = XstringsRapper.XSplit;

namespace X_Car_Color_Editor
{
    class Vehicle_Car3
    {
        string Xname;
        List<int> XprimaryColorIndexes, XsecondaryColorIndexes, XspecularColorIndexes;
        List<int>[] XotherInfo;
        int Xcount;
        public int LineIndex;
        public Vehicle_Car3(string trimmedLine, int step, int lineIndex)
        {
            LineIndex = lineIndex;

            string[] tmpSplit = XSplit.Split(trimmedLine, " ,");
            Xname = tmpSplit[0];
            // Only full groups count. For example, "name 1,2,3,4,5,6,7" with step 3 splits into 8
            // tokens, giving (8-1)/3 = 2, and the loop below skips the leftover token.
            Xcount = (tmpSplit.Length - 1) / step;

            XotherInfo = new List<int>[step];
            for (int i = 0; i < XotherInfo.Length; i++) XotherInfo[i] = new List<int>(Xcount);

            for (int i = 1; i + step <= tmpSplit.Length; i += step) { for (int j = 0; j < XotherInfo.Length; j++) XotherInfo[j].Add(Convert.ToInt32(tmpSplit[i + j])); }

            // The step must be at least 3, or these indexes throw.
            XprimaryColorIndexes = XotherInfo[0];
            XsecondaryColorIndexes = XotherInfo[1];
            XspecularColorIndexes = XotherInfo[2];
        }

        public Vehicle_Car3(string trimmedLine, int lineIndex) : this(trimmedLine, 3, lineIndex) { }

        public int Count { get { return Xcount; } set { Xcount = value; } }
        public string Name { get { return Xname; } set { Xname = value; } }
        public List<int> PrimaryColorIndexes { get { return XprimaryColorIndexes; } set { XprimaryColorIndexes = value; } }
        public List<int>[] OtherInfo { get { return XotherInfo; } set { XotherInfo = value; } }
        public List<int> SecondaryColorIndexes { get { return XsecondaryColorIndexes; } set { XsecondaryColorIndexes = value; } }
        public List<int> SpecularColorIndexes { get { return XspecularColorIndexes; } set { XspecularColorIndexes = value; } }

        public override string ToString() { return "3 colors' set"; }
    }

    class Vehicle_Car4 : Vehicle_Car3
    {
        List<int> XunknownColorIndexes;

        /// <summary>
        /// OtherInfo already holds four lists here, because the base constructor has run.
        /// </summary>
        public Vehicle_Car4(string trimmedLine, int lineIndex) : base(trimmedLine, 4, lineIndex) { XunknownColorIndexes = OtherInfo[3]; }

        public List<int> UnknownColorIndexes { get { return XunknownColorIndexes; } set { XunknownColorIndexes = value; } }

        public override string ToString() { return "4 colors' set"; }
    }
}
