/*
 * Runs the QtiGen program as a separate dotnet process on generated C# question sources and an
 * HTML page, then reads the zip it writes to check the package layout and the answers in each
 * item. RunQtiGen stages the inputs in a fresh temp folder, calls Run, and opens quiz.zip from
 * that folder. Entry then parses single archive entries as XML. One test checks the default QTI
 * 2.1 package and the other the --qti12 one, and both use AssertXyzStem to match the statements
 * shown true against the keyed option.
 */
using System.IO.Compression;
using System.Xml.Linq;
using Xunit;

namespace Tests;

public class QtiGenTests
{
    /// <summary>
    /// Each source is a class implementing IQHelper with a static Make(Random, bool) that builds
    /// one question; this numerical one accepts values from 1.9 to 2.1, which the tests read back
    /// from the generated items.
    /// </summary>
    private const string NumericalSource = """
        using System;
        using Utilities.Courses;

        public class Root : IQHelper
        {
            public static QuestionBase Make(Random random, bool isProof)
            {
                return new NumericalQuestion(random, isProof) { Id = "N", Stem = "Square root of 4?", AnsGTE = "1.9", AnsLTE = "2.1" };
            }
        }
        """;

    /// <summary>
    /// The three accepted answers include an ampersand, so the tests can check it survives being
    /// written to and parsed back from XML; the first one, quicksort, is expected as the correct
    /// response.
    /// </summary>
    private const string ShortTextSource = """
        using System;
        using Utilities.Courses;

        public class Sort : IQHelper
        {
            public static QuestionBase Make(Random random, bool isProof)
            {
                var q = new ShortTextQuestion(random, isProof) { Id = "S", Stem = "Which sort uses a pivot?" };
                q.Answers.AddRange(new[] { "quicksort", "quick sort", "quick & sort" });
                return q;
            }
        }
        """;

    /// <summary>
    /// Every true statement starts with t and every false one with f, which AssertXyzStem relies on
    /// to tell them apart in the rendered stem.
    /// </summary>
    private const string XyzSource = """
        using System;
        using Utilities.Courses;

        public class Order : IQHelper
        {
            public static QuestionBase Make(Random random, bool isProof)
            {
                var q = new XyzQuestion(random, isProof) { Id = "XYZ", Stem = "Which statements hold?" };
                q.AddCorrects("t1", "t2", "t3");
                q.AddIncorrects("f1", "f2", "f3");
                return q;
            }
        }
        """;

    /// <summary>
    /// Make returns an InstructionalItem rather than a QuestionBase, and the QTI 2.1 item list
    /// holds no entry for this source.
    /// </summary>
    private const string InfoSource = """
        using System;
        using Utilities.Courses;

        public class Welcome : IQHelper
        {
            public static InstructionalItem Make(Random random, bool isProof)
            {
                return new InstructionalItem(random, isProof) { Instruction = "Read each question with care." };
            }
        }
        """;

    /// <summary>
    /// Essay derives from QuestionBase directly instead of using one of the library's question
    /// types; the first test expects QtiGen to exit with a non-zero code when this is its only
    /// source.
    /// </summary>
    private const string EssaySource = """
        using System;
        using Utilities.Courses;

        public class Essay : QuestionBase
        {
            public Essay(Random random, bool isProof) : base(random, isProof) { }
            public override string GetQuestion(Action<string, ushort>? registerAnswer = null) => Stem;
            public override bool IsCorrectAnswer(string submittedAns) => false;
        }

        public class EssayMaker : IQHelper
        {
            public static QuestionBase Make(Random random, bool isProof) => new Essay(random, isProof) { Id = "E", Stem = "Write." };
        }
        """;

    /// <summary>
    /// Runs QtiGen in a new folder on an HTML page and the sources truth, num, text, xyz, broken and info (no question), two variants each.
    /// </summary>
    private static ZipArchive RunQtiGen(params string[] options)
    {
        // Each run gets its own temp folder, so the two tests never read each other's quiz.zip.
        string dir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(dir, "intro.html"), "<p>Welcome</p>");
        File.WriteAllText(Path.Combine(dir, "truth.cs"), CompileAndLoadTests.TruthSource);
        File.WriteAllText(Path.Combine(dir, "num.cs"), NumericalSource);
        File.WriteAllText(Path.Combine(dir, "text.cs"), ShortTextSource);
        File.WriteAllText(Path.Combine(dir, "xyz.cs"), XyzSource);
        // This source does not compile, yet the run is still expected to exit with 0.
        File.WriteAllText(Path.Combine(dir, "broken.cs"), "public class Broken {");
        File.WriteAllText(Path.Combine(dir, "info.cs"), InfoSource);

        string[] files = ["intro.html", "truth.cs", "num.cs", "text.cs", "xyz.cs", "broken.cs", "info.cs"];
        // The first argument after the options, quiz, names quiz.zip and the quiz- entries inside
        // it; the 2 goes with the c0 and c1 variants and the two items per QTI 1.2 folder.
        Assert.Equal(0, Run(dir, [.. options, "quiz", "Quiz", "2", .. files]));
        return ZipFile.OpenRead(Path.Combine(dir, "quiz.zip"));
    }

    /// <summary>
    /// Runs the QtiGen program in a folder, as its user does, and gives its exit code.
    /// </summary>
    private static int Run(string dir, string[] args)
    {
        // The program is started through the dotnet host on the QtiGen.dll next to the test
        // assembly, with the temp folder as working directory so the relative file names resolve
        // there and quiz.zip lands there.
        var start = new System.Diagnostics.ProcessStartInfo("dotnet") { WorkingDirectory = dir };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "QtiGen.dll"));
        // ArgumentList passes each argument as its own item, so no quoting is needed.
        args.ToList().ForEach(start.ArgumentList.Add);
        using var process = System.Diagnostics.Process.Start(start)!;
        // A hung program fails the test after two minutes instead of blocking it.
        Assert.True(process.WaitForExit(120_000));
        return process.ExitCode;
    }

    private static XDocument Entry(ZipArchive zip, string name)
    {
        // For a missing entry GetEntry returns null and Open then throws, which fails the test.
        using var stream = zip.GetEntry(name)!.Open();
        return XDocument.Load(stream);
    }

    /// <summary>
    /// The statements X, Y, Z shown true in the stem are those the right option names.
    /// </summary>
    private static void AssertXyzStem(XElement stem, string rightOption)
    {
        // Each paragraph of class xyz splits at ': ' into a label and a statement, such as Y: t2;
        // labels whose statement starts with t are kept, so true statements shown at X and Z give
        // XZ, which must equal the letters TrueLabels finds in the right option.
        var shownTrue = stem.Descendants().Where(e => e.Name.LocalName == "p" && (string?)e.Attribute("class") == "xyz")
            .Select(p => p.Value.Split(": ")).Where(s => s[1].StartsWith('t')).Select(s => s[0]);
        Assert.Equal(QuestionModelTests.TrueLabels(rightOption), string.Concat(shownTrue));
    }

    [Fact]
    public void Qti21ZipHoldsTheItemsAndTheirAnswers()
    {
        // With no input files after the variant count the program is expected to exit with code 1.
        Assert.Equal(1, Run(Path.GetTempPath(), ["quiz", "Quiz", "2"]));
        string essayDir = Directory.CreateTempSubdirectory().FullName;
        File.WriteAllText(Path.Combine(essayDir, "essay.cs"), EssaySource);
        Assert.NotEqual(0, Run(essayDir, ["quiz", "Quiz", "1", "essay.cs"]));

        using var zip = RunQtiGen();

        // The expected names are the HTML page as intro-h0, then truth, num, text and xyz, each
        // with its index and both variants; broken.cs and info.cs give no item.
        string[] items = ["intro-h0", .. new[] { "truth-0", "num-1", "text-2", "xyz-3" }.SelectMany(i => new[] { i + "-c0", i + "-c1" })];
        // Entry order is checked too: the manifest, then the assessment, then one XML file per
        // item in the same order.
        Assert.Equal(["imsmanifest.xml", "quiz-assessment.xml", .. items.Select(i => i + ".xml")], zip.Entries.Select(e => e.FullName));
        XNamespace cp = "http://www.imsglobal.org/xsd/imscp_v1p1";
        // The manifest's dependencies and the assessment's item references must list the same
        // identifiers, in the same order as the item files.
        Assert.Equal(items, Entry(zip, "imsmanifest.xml").Descendants(cp + "dependency").Select(d => (string?)d.Attribute("identifierref")));
        XNamespace qti = "http://www.imsglobal.org/xsd/imsqti_v2p1";
        Assert.Equal(items, Entry(zip, "quiz-assessment.xml").Descendants(qti + "assessmentItemRef").Select(d => (string?)d.Attribute("identifier")));

        foreach (var variant in new[] { "c0", "c1" })
        {
            var truth = Entry(zip, $"truth-0-{variant}.xml");
            // The correct response holds a choice identifier, which is looked up among the simple
            // choices to check that it points at the text true one in both variants.
            string right = truth.Descendants(qti + "correctResponse").Single().Value.Trim();
            Assert.Equal("true one", truth.Descendants(qti + "simpleChoice").Single(c => (string?)c.Attribute("identifier") == right).Value.Trim());

            var xyz = Entry(zip, $"xyz-3-{variant}.xml");
            // For the xyz item the keyed option's text is checked against the statements its own
            // item body shows true.
            right = xyz.Descendants(qti + "correctResponse").Single().Value.Trim();
            AssertXyzStem(xyz.Descendants(qti + "itemBody").Single(), xyz.Descendants(qti + "simpleChoice").Single(c => (string?)c.Attribute("identifier") == right).Value.Trim());
        }

        var num = Entry(zip, "num-1-c0.xml");
        // Only the first gte and lte elements are read; their base values must carry the bounds
        // from NumericalSource unchanged as text.
        Assert.Equal("1.9", num.Descendants(qti + "gte").First().Element(qti + "baseValue")!.Value);
        Assert.Equal("2.1", num.Descendants(qti + "lte").First().Element(qti + "baseValue")!.Value);
        var text = Entry(zip, "text-2-c0.xml");
        // The first listed answer is the correct response, and the first three string matches give
        // all accepted answers in order, the ampersand one included.
        Assert.Equal("quicksort", text.Descendants(qti + "correctResponse").Single().Value.Trim());
        Assert.Equal(["quicksort", "quick sort", "quick & sort"], text.Descendants(qti + "stringMatch").Take(3).Select(m => m.Value.Trim()));
    }

    [Fact]
    public void Qti12ZipHoldsTheItemsAndTheirAnswers()
    {
        // With --qti12 the package has one folder per numbered question instead of one file per
        // item.
        using var zip = RunQtiGen("--qti12");

        // quiz-html holds the HTML page, and six numbered question folders follow, each with an
        // assessment_meta.xml and an XML file named after the folder.
        string[] folders = ["quiz-html", .. Enumerable.Range(0, 6).Select(i => $"quiz-q{i:0000}")];
        Assert.Equal(["imsmanifest.xml", .. folders.SelectMany(f => new[] { $"{f}/assessment_meta.xml", $"{f}/{f}.xml" })], zip.Entries.Select(e => e.FullName));
        // The page's markup comes back unchanged as the text of the single mattext element.
        Assert.Equal("<p>Welcome</p>", Entry(zip, "quiz-html/quiz-html.xml").Descendants("mattext").Single().Value);

        // quiz-q0000 holds the truth question, its stem checked for ' says:', and quiz-q0003 the
        // xyz one; each folder holds one item per variant.
        foreach (var (folder, stemHas) in new[] { ("quiz-q0000", " says:"), ("quiz-q0003", "Which statements hold?") })
        {
            var items = Entry(zip, $"{folder}/{folder}.xml").Descendants("item").ToList();
            Assert.Equal(2, items.Count);
            foreach (var item in items)
            {
                var stem = item.Element("presentation")!.Element("material")!.Value;
                Assert.Contains(stemHas, stem);
                // The single varequal names the ident of the keyed response label, whose text is
                // then compared.
                string right = item.Descendants("varequal").Single().Value;
                string rightOption = item.Descendants("response_label").Single(l => (string?)l.Attribute("ident") == right).Value;
                if (folder == "quiz-q0000")
                {
                    Assert.Equal("true one", rightOption);
                }
                else
                {
                    // The stem arrives as the material's text holding HTML markup, so it is
                    // wrapped in one root element and parsed before the xyz paragraphs can be
                    // searched.
                    AssertXyzStem(XElement.Parse($"<stem>{stem}</stem>"), rightOption);
                }
            }
        }

        var num = Entry(zip, "quiz-q0001/quiz-q0001.xml");
        // Each bound appears once per variant item, hence two of each.
        Assert.Equal(["1.9", "1.9"], num.Descendants("vargte").Select(v => v.Value));
        Assert.Equal(["2.1", "2.1"], num.Descendants("varlte").Select(v => v.Value));
        var text = Entry(zip, "quiz-q0002/quiz-q0002.xml");
        // In the first item the three varequal values list every accepted answer in order.
        Assert.Equal(["quicksort", "quick sort", "quick & sort"], text.Descendants("item").First().Descendants("varequal").Select(v => v.Value));
        // quiz-q0004 is expected to hold no presentation element at all.
        Assert.Empty(Entry(zip, "quiz-q0004/quiz-q0004.xml").Descendants("presentation"));
    }
}
