/*
 * Checks Read and Write on small in-memory files: which sections yield items, that stored indexes
 * count blank and comment lines, that edits survive a Write and Read round trip, and which
 * exceptions bad lines raise.
 */
using System;
using System.Collections.Generic;
using X_Car_Color_Editor;
using Xunit;

public class ProgramTests
{
    [Fact]
    public void ReadMakesTheItemsOfEachSection()
    {
        // The "other" section, the comment and the blank line yield nothing, giving four items;
        // the red entry's index is 4 because those leading lines still count.
        string[] lines = { "# comment", "", "col", "0,0,0,A,Black#Black", " 255,10,20,B,Red#Crimson ", "end", "car3",
            "admiral, 0,1,2, 1,2,0", "end", "car4", "taxi 1,0,1,0 0,1,0,2 3", "end", "other", "1,1,1,A,B#C", "end" };
        List<object> items = Program.Read(lines);

        Assert.Equal(4, items.Count);
        ColorInfo red = (ColorInfo)items[1];
        Assert.Equal(0, ((ColorInfo)items[0]).ID);
        Assert.Equal(new object[] { 1, 4, "Crimson", 255, 10, 20, "B", "Red" },
            new object[] { red.ID, red.LineIndex, red.Name, (int)red.Color.R, (int)red.Color.G, (int)red.Color.B, red.PolicePrefix, red.PoliceColor });
        Vehicle_Car3 car3 = (Vehicle_Car3)items[2];
        Assert.Equal(7, car3.LineIndex);
        // Each space-separated car3 group is one set: "0,1,2" gives primary 0, secondary 1,
        // specular 2, and "1,2,0" supplies each list's second entry.
        Assert.Equal(new[] { 0, 1 }, car3.PrimaryColorIndexes);
        Assert.Equal(new[] { 1, 2 }, car3.SecondaryColorIndexes);
        Assert.Equal(new[] { 2, 0 }, car3.SpecularColorIndexes);
        Vehicle_Car4 car4 = (Vehicle_Car4)items[3];
        Assert.Equal(10, car4.LineIndex);
        // Each value is the fourth number of a four-number group.
        Assert.Equal(new[] { 0, 2 }, car4.UnknownColorIndexes);
    }

    [Fact]
    public void WritePutsEditsBackOverTheirLines()
    {
        string[] lines = { "# comment", "col", "1,2,3,A,Red#Crimson", "end", "car4", "taxi 1,0,1,0 0,1,0,1", "end" };
        List<object> items = Program.Read(lines);
        ((ColorInfo)items[0]).Name = "Ruby";
        ((Vehicle_Car4)items[1]).UnknownColorIndexes[1] = 2;

        string[] written = Program.Write(lines, items);
        Assert.Equal(new[] { "# comment", "col", "1,2,3,A,Red#Ruby", "end", "car4", "taxi 1,0,1,0 0,1,0,2", "end" }, written);
        List<object> again = Program.Read(written);
        Assert.Equal("Ruby", ((ColorInfo)again[0]).Name);
        Assert.Equal(new[] { 0, 2 }, ((Vehicle_Car4)again[1]).UnknownColorIndexes);
    }

    [Fact]
    public void MalformedLinesThrow()
    {
        // The first line lacks the '#' name part, the second has 256, above the 0 to 255 channel
        // range, and the third has a non-numeric index.
        Assert.Throws<IndexOutOfRangeException>(() => new ColorInfo("255,0,0,A,Red", 0, 0));
        Assert.Throws<ArgumentException>(() => new ColorInfo("256,0,0,A,Red#Crimson", 0, 0));
        Assert.Throws<FormatException>(() => new Vehicle_Car3("car 1,x,3", 0));
    }
}
