/*
 * Exercises the helper extensions: zipping a folder, in-place shuffling, DataContract JSON, CSV
 * joining, endian-aware BinaryReader reads, base conversion, check digits, numbers in words and
 * interleaved 2-of-5 barcodes as text and SVG, each against fixed expected values.
 */
using System.IO.Compression;
using System.Runtime.Serialization;
using Utilities.Extensions;
using Xunit;

namespace Tests;

public class ExtensionsTests
{
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ZipOfAFolderHoldsItsTreeAndNoStrayFile(bool fromAny)
    {
        string root = Directory.CreateTempSubdirectory().FullName;
        string d = Path.Combine(root, "d");
        Directory.CreateDirectory(Path.Combine(d, "sub"));
        File.WriteAllText(Path.Combine(d, "a.txt"), "A");
        File.WriteAllText(Path.Combine(d, "sub", "b.txt"), "B");
        string zipFile = Path.Combine(root, "d.zip");

        using (var archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
        {
            if (fromAny)
            {
                archive.CreateEntryFromAny(d);
            }
            else
            {
                archive.CreateEntryFromDirectory(d);
            }
        }

        using (var archive = ZipFile.OpenRead(zipFile))
        {
            // Both calls store the folder under its own name with explicit entries for d/ and
            // d/sub/, sorted here so entry order does not matter.
            Assert.Equal(["d/", "d/a.txt", "d/sub/", "d/sub/b.txt"], archive.Entries.Select(e => e.FullName).Order());
        }
        string copy = Path.Combine(root, "copy");
        ZipFile.ExtractToDirectory(zipFile, copy);
        Assert.Equal("A", File.ReadAllText(Path.Combine(copy, "d", "a.txt")));
        Assert.Equal("B", File.ReadAllText(Path.Combine(copy, "d", "sub", "b.txt")));
        // The copy holds d, d/a.txt, d/sub and d/sub/b.txt, so 4 minus 1 gives 3, and any extra
        // entry in the archive breaks the count.
        Assert.Equal(3, Directory.GetFileSystemEntries(copy, "*", SearchOption.AllDirectories).Length - 1);
    }

    [Fact]
    public void ShuffleReordersInPlace()
    {
        var list = Enumerable.Range(0, 20).ToList();
        list.Shuffle(new Random(1));

        // Seed 1 gives a fixed order that differs from the input, while sorting shows no element
        // is lost or duplicated.
        Assert.NotEqual(Enumerable.Range(0, 20), list);
        Assert.Equal(Enumerable.Range(0, 20), list.Order());
    }

    [DataContract]
    public class Mark
    {
        [DataMember] public string Name { get; set; } = "";
        [DataMember] public int Value { get; set; }
    }

    [Fact]
    public void JsonRoundTrips()
    {
        string json = new Mark { Name = "Ann", Value = 7 }.ToJson();
        Assert.Equal("""{"Name":"Ann","Value":7}""", json);

        var back = JsonEx.FromJson<Mark>(json)!;
        Assert.Equal(("Ann", 7), (back.Name, back.Value));
    }

    [Fact]
    public void SequenceAsCsv()
    {
        // A null element is written as the word null, and an empty sequence gives an empty string.
        Assert.Equal("1,null,c", new object?[] { 1, null, "c" }.ToCsvString());
        Assert.Equal("", Array.Empty<int>().ToCsvString());
    }

    [Fact]
    public void ReadsBigEndianIntAndDouble()
    {
        byte[] bytes = [0x01, 0x02, 0x03, 0x04, 0x3F, 0xF8, 0, 0, 0, 0, 0, 0, 0x01, 0x02, 0x03, 0x04];
        using var reader = new BinaryReader(new MemoryStream(bytes));

        // The first four bytes read big-endian, the next eight as a big-endian double, and the
        // last four, the same bytes as the first, little-endian.
        Assert.Equal(0x01020304, reader.ReadInt32(EndianType.BigEndian));
        Assert.Equal(1.5, reader.ReadDouble(EndianType.BigEndian));
        Assert.Equal(0x04030201, reader.ReadInt32(EndianType.LittleEndian));
    }

    [Fact]
    public void NumbersInBaseXWithCheckDigitsAndInWords()
    {
        char[] hex = "0123456789abcdef".ToCharArray();
        Assert.Equal("ff", 255u.ToBaseX(hex));
        Assert.Equal("100000000", (1ul << 32).ToBaseX(hex));

        // The asserted pairs show two check digits appended (1 to 195, 123456789 to 12345678978);
        // 42949673 times 100 is 4294967300, past uint.MaxValue 4294967295, hence the overflow.
        Assert.Equal(195u, 1u.WithChecksum());
        Assert.False(195u.ChecksumFails());
        Assert.True(196u.ChecksumFails());
        Assert.Throws<OverflowException>(() => 42949673u.WithChecksum());
        Assert.Equal(12345678978ul, 123456789ul.WithChecksum());
        Assert.False(12345678978ul.ChecksumFails());

        Assert.Equal("one million two hundred and thirty-four thousand five hundred and sixty-seven", 1234567u.InWords());
        Assert.Equal("four thousand and two", 4002ul.InWords());
        Assert.Equal("zero", 0u.InWords());

        Assert.Equal("THIRD", 3u.GetNth());
        Assert.Equal("TWENTIETH", 20ul.GetNth());
        Assert.Equal("UNDEFINED", 21u.GetNth());
        Assert.Equal("UNDEFINED", 21ul.GetNth());
    }

    [Fact]
    public void Interleaved2Of5Code()
    {
        Assert.Equal("bsbsBsbSbsbsBSBsb", 12u.Code2of5Code());
        // Padding 12 to four digits adds one ten-letter group before the group for 12, all between
        // the start group bsbs and the stop group Bsb.
        Assert.Equal("bsbs" + "bsbsBSBSbs" + "BsbSbsbsBS" + "Bsb", 12ul.Code2of5Code(4));

        foreach (string svg in new[] { 1234u.Code2of5Svg(), 1234ul.Code2of5Svg() })
        {
            var doc = System.Xml.Linq.XElement.Parse(svg);
            int width = (int)doc.Attribute("width")!;
            // Height is a fifth of the width, and the last drawn element ends exactly at the right
            // edge.
            Assert.Equal(width / 5, (int)doc.Attribute("height")!);
            var last = doc.Elements().Last();
            Assert.Equal(width, (int)last.Attribute("x")! + (int)last.Attribute("width")!);
        }
    }
}
