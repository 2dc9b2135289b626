/*
 * Checks ValidateXml against a small schema in which marks must be an unsigned short, with XML and
 * schema given both as strings and as files, and checks the text ValidationErrors reports after
 * each call.
 */
using Utilities.Courses;
using Xunit;

namespace Tests;

public class ValidateXmlTests
{
    private const string Xsd = """
        <xs:schema xmlns:xs="http://www.w3.org/2001/XMLSchema">
          <xs:element name="marks" type="xs:unsignedShort"/>
        </xs:schema>
        """;

    [Fact]
    public void ValidatesStringsAgainstASchema()
    {
        var v = new ValidateXml();
        Assert.True(v.ValidateAsStrings("<marks>3</marks>", Xsd));
        Assert.Equal("", v.ValidationErrors());

        Assert.False(v.ValidateAsStrings("<marks>three</marks>", Xsd));
        // The error text names the invalid element and ends with its line and position.
        Assert.Matches(@"'marks' element is invalid.* Line 1, position \d+", v.ValidationErrors());
    }

    [Fact]
    public void ValidatesFilesAndReportsAMissingOne()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        string xsd = Path.Combine(dir, "marks.xsd");
        string xml = Path.Combine(dir, "marks.xml");
        File.WriteAllText(xsd, Xsd);
        File.WriteAllText(xml, "<marks>3</marks>");

        Assert.True(new ValidateXml().Validate(xml, xsd));

        var v = new ValidateXml();
        Assert.False(v.ValidateAsStrings("<marks>three</marks>", Xsd));
        // A missing file makes Validate return false, and ValidationErrors then holds only that
        // message and a newline, not the error from the string check before it.
        Assert.False(v.Validate(Path.Combine(dir, "none.xml"), xsd));
        Assert.Equal($"File {Path.Combine(dir, "none.xml")} does not exist{Environment.NewLine}", v.ValidationErrors());
    }
}
