/*
 * Exercises the question model directly, without QtiGen. Truth, xyz, short-text and numerical
 * questions are built with fixed Random seeds, rendered through GetQuestion with a callback that
 * records the registered answer code and marks, and then checked through ExpectedAnswer and
 * IsCorrectAnswer. Other tests cover the pool size limits, duplicate answers, the Helpers answer
 * code mapping and reading a question from XML with XmlSerializer; TrueLabels is shared with
 * QtiGenTests to decode xyz options.
 */
using Utilities.Courses;
using Xunit;

namespace Tests;

public class QuestionModelTests
{
    /// <summary>
    /// Four false statements, enough for a truth question; with three GetQuestion throws.
    /// </summary>
    private static readonly string[] Falses = ["false 1", "false 2", "false 3", "false 4"];

    [Fact]
    public void TruthQuestionRendersOneTrueOptionAndRegistersIt()
    {
        var q = new TruthQuestion(new Random(3)) { Id = "T", Stem = "Pick the true one", Marks = 3 };
        q.AddCorrects("true 1", "true 2");
        q.AddIncorrects(Falses);
        (string code, ushort marks) registered = ("", 0);

        // The checks on AnswerOptions and ExpectedAnswerCode follow this call, which also reports
        // the answer code and marks through the callback.
        string html = q.GetQuestion((code, marks) => registered = (code, marks));

        Assert.Contains("Pick the true one", html);
        // One true statement and the four falses give five distinct options, each rendered as its
        // own list item.
        Assert.Equal(5, q.AnswerOptions.Distinct().Count());
        Assert.All(q.AnswerOptions, o => Assert.Contains($"<li class='ansStd'>{o}</li>", html));
        Assert.Contains(q.AnswerOptions[q.ExpectedAnswerCode], q.TruthPool);
        Assert.Single(q.AnswerOptions, o => q.TruthPool.Contains(o));
        // The registered code is the Helpers code of the keyed option, and the marks are the Marks
        // set on the question, here 3.
        Assert.Equal((Helpers.AnswerCode(q.ExpectedAnswerCode), (ushort)3), registered);

        string letter = q.ExpectedAnswer();
        // The expected answer is the option's letter: code 0 gives A, code 2 gives C.
        Assert.Equal(((char)('A' + q.ExpectedAnswerCode)).ToString(), letter);
        // Surrounding spaces in a submission are ignored.
        Assert.True(q.IsCorrectAnswer($" {letter} "));
        Assert.False(q.IsCorrectAnswer(letter == "A" ? "B" : "A"));
    }

    [Fact]
    public void TruthQuestionThrowsOnTooSmallPools()
    {
        var noTrue = new TruthQuestion(new Random(1)) { Id = "Q-empty" };
        noTrue.AddIncorrects(Falses);
        // With no true statement GetQuestion throws a plain Exception whose message carries the
        // question Id.
        Assert.Contains("Q-empty", Assert.Throws<Exception>(() => noTrue.GetQuestion(null)).Message);

        var fewFalse = new TruthQuestion(new Random(1)) { Id = "Q-few" };
        fewFalse.AddCorrects("true");
        fewFalse.AddIncorrects("false 1", "false 2", "false 3");
        // Three false statements are too few as well, while four suffice in the test above.
        Assert.Contains("Q-few", Assert.Throws<Exception>(() => fewFalse.GetQuestion(null)).Message);
    }

    [Fact]
    public void DuplicateAnswersCollideAndProofMarksTrueStatements()
    {
        // With isProof the truth pool keeps its statements with a *** prefix, as the final check
        // shows.
        var q = new TruthQuestion(new Random(1), isProof: true);
        Assert.True(q.AddCorrects("a"));
        Assert.True(q.AddIncorrects("b"));
        Assert.False(q.AnswersCollide);

        // Adding a text already in the other pool returns false, leaves both pools as they were
        // and sets AnswersCollide.
        Assert.False(q.AddIncorrects("a"));
        Assert.False(q.AddCorrects("b"));
        Assert.True(q.AnswersCollide);
        Assert.Equal(["*** a"], q.TruthPool);
        Assert.Equal(["b"], q.FalsePool);
    }

    [Fact]
    public void XyzQuestionShowsTheTruthPatternOfTheRightOption()
    {
        // Twenty seeds cover different shuffles of statements and options.
        for (int seed = 0; seed < 20; seed++)
        {
            var q = new XyzQuestion(new Random(seed)) { Id = "XYZ" };
            q.AddCorrects("t1", "t2", "t3");
            q.AddIncorrects("f1", "f2", "f3");
            string registered = "";

            string html = q.GetQuestion((code, marks) => registered = code);

            string[] statements = [q.X, q.Y, q.Z];
            Assert.All(statements, s => Assert.Contains(s, html));
            Assert.Equal(3, statements.Distinct().Count());
            Assert.All(statements, s => Assert.True(q.TruthPool.Contains(s) || q.FalsePool.Contains(s)));
            // X, Y or Z is kept where the statement shown there comes from the truth pool; this
            // pattern must match the keyed option.
            var shownTrue = "XYZ".Where((label, i) => q.TruthPool.Contains(statements[i]));
            Assert.Equal(TrueLabels(q.XyzAnswerList[q.ExpectedAnswerCode]), string.Concat(shownTrue));

            // The option list covers five distinct truth patterns.
            Assert.Equal(5, q.XyzAnswerList.Select(TrueLabels).Distinct().Count());
            Assert.Equal(Helpers.AnswerCode(q.ExpectedAnswerCode), registered);
            Assert.True(q.IsCorrectAnswer(q.ExpectedAnswer()));
        }
    }

    /// <summary>
    /// The statements an option in words ("X and Z only", "None of X, Y and Z", ...) says are true, as "XZ", "".
    /// </summary>
    internal static string TrueLabels(string option)
    {
        // None is checked first because the none option names all three letters, which the letter
        // scan would otherwise return.
        return option.StartsWith("None") ? "" : string.Concat("XYZ".Where(option.Contains));
    }

    [Fact]
    public void XyzQuestionThrowsOnTooSmallFalsePool()
    {
        var q = new XyzQuestion(new Random(1)) { Id = "XYZ-few" };
        q.AddCorrects("t1", "t2", "t3");
        // Two false statements are too few for an xyz question.
        q.AddIncorrects("f1", "f2");
        Assert.Contains("XYZ-few", Assert.Throws<Exception>(() => q.GetQuestion(null)).Message);
    }

    [Fact]
    public void ShortTextQuestionAcceptsListedAnswers()
    {
        var q = new ShortTextQuestion(new Random(1), false);
        // With no listed answer ExpectedAnswer is null; afterwards it is the first one listed.
        Assert.Null(q.ExpectedAnswer());
        q.Answers.AddRange(["quicksort", "quick sort"]);

        Assert.Equal("quicksort", q.ExpectedAnswer());
        Assert.True(q.IsCorrectAnswer(" quick sort "));
        Assert.False(q.IsCorrectAnswer("mergesort"));
    }

    [Fact]
    public void NumericalQuestionAcceptsValuesWithinItsBounds()
    {
        var q = new NumericalQuestion(new Random(1), false) { AnsGTE = "1.9", AnsLTE = "2.1" };
        var aroundZero = new NumericalQuestion(new Random(1), false) { AnsGTE = "-1", AnsLTE = "1" };
        // A range around zero shows that text which is no number, or is empty, is rejected instead
        // of counting as zero.
        Assert.False(aroundZero.IsCorrectAnswer("two"));
        Assert.False(aroundZero.IsCorrectAnswer(""));

        Assert.True(q.IsCorrectAnswer("2.0"));
        // The bounds are inclusive: 1.9 passes while 1.8 and 2.2 fail.
        Assert.True(q.IsCorrectAnswer("1.9"));
        Assert.False(q.IsCorrectAnswer("2.2"));
        Assert.False(q.IsCorrectAnswer("1.8"));
        // The expected value, 2.0, lies midway between 1.9 and 2.1; it is compared to nine decimal
        // places to allow for floating point rounding.
        Assert.Equal(2.0, double.Parse(q.ExpectedAnswer()), 9);
    }

    [Fact]
    public void HelpersMapAnswerCodesAndHex()
    {
        Assert.Equal("1", Helpers.AnswerCode('A'));
        // These codes fit one bit per letter: A is 1, C is 4 and E is 16, so C with E gives 20,
        // and indices 0 and 4 give 1 + 16 = 17; AnswerOption maps back, 8 to D and 16 to E, while
        // 3, which sets two bits, gives X.
        Assert.Equal("20", Helpers.AnswerCode('C', 'E'));
        Assert.Equal("17", Helpers.AnswerCode(0, 4));
        Assert.Equal("D", Helpers.AnswerOption("8"));
        Assert.Equal("E", Helpers.AnswerOption(16));
        Assert.Equal("X", Helpers.AnswerOption(3));
        // GetHex writes two uppercase hex digits per byte.
        Assert.Equal("00FF1A", Helpers.GetHex([0x00, 0xFF, 0x1A]));
    }

    [Fact]
    public void QuestionXmlReadsIntoQuestionType()
    {
        const string xml = """
            <Question type="Xyz" id="q7" marks="4" showMarks="true">
              <Stem>Which hold?</Stem>
              <TrueAnswers><Answer>t1</Answer><Answer>t2</Answer></TrueAnswers>
              <FalseAnswers><Answer>f1</Answer></FalseAnswers>
            </Question>
            """;

        // XmlSerializer maps the type, id, marks and showMarks attributes to fields, type to the
        // TypeType enum, and the Answer elements under TrueAnswers and FalseAnswers to string
        // lists.
        var q = (QuestionType)new System.Xml.Serialization.XmlSerializer(typeof(QuestionType)).Deserialize(new StringReader(xml))!;

        Assert.Equal(TypeType.Xyz, q.type);
        Assert.Equal(("q7", (ushort)4, true), (q.id, q.marks, q.showMarks));
        Assert.Equal("Which hold?", q.Stem);
        Assert.Equal(["t1", "t2"], q.TrueAnswers);
        Assert.Equal(["f1"], q.FalseAnswers);
    }
}
