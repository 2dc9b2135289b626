/*
 * Compiles C# question sources from temporary files through CompilerAssistant and checks the
 * results: a valid IQHelper source loads as one TruthQuestion, a broken one yields null with the
 * compiler errors on the console, and the file-producing variant writes a loadable DLL or returns
 * an empty string.
 */
using Utilities.Courses;
using Xunit;

namespace Tests;

public class CompileAndLoadTests
{
    internal const string TruthSource = """
        using System;
        using Utilities.Courses;
        using Utilities.DataGenerator;

        public class NameQuestion : IQHelper
        {
            public static QuestionBase Make(Random random, bool isProof)
            {
                var name = Firstnames.GetName(random);
                var q = new TruthQuestion(random, isProof) { Id = "Q-name", Stem = name + " says:" };
                q.AddCorrects("true one");
                q.AddIncorrects("false 1", "false 2", "false 3", "false 4");
                return q;
            }
        }
        """;

    internal static string WriteSource(string text)
    {
        // A GUID name gives each call its own file, so tests running in parallel do not overwrite
        // each other's source.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cs");
        File.WriteAllText(path, text);
        return path;
    }

    [Fact]
    public void QuestionSourceCompilesAndLoads()
    {
        var asm = CompilerAssistant.AssemblyFromSource(WriteSource(TruthSource), [], []);

        var items = Helpers.QuestionFromAssembly(asm, false, 7);

        var q = Assert.IsType<TruthQuestion>(Assert.Single(items));
        Assert.Equal("Q-name", q.Id);
        // The stem starts with a random first name, so only its fixed ending is compared.
        Assert.EndsWith(" says:", q.Stem);
        Assert.Equal(["true one"], q.TruthPool);
    }

    [Fact]
    public void SourceThatDoesNotCompileGivesNullAndTheErrors()
    {
        var output = new StringWriter();
        var stdout = Console.Out;
        // Console output is captured to read the compile errors, and restored in finally so a
        // failing assert does not leave later tests writing into this buffer.
        Console.SetOut(output);
        try
        {
            Assert.Null(CompilerAssistant.AssemblyFromSource(WriteSource("public class Broken { int x = ; }"), [], []));
        }
        finally
        {
            Console.SetOut(stdout);
        }
        Assert.Contains("cannot be compiled", output.ToString());
        Assert.Contains("CS1525", output.ToString());
    }

    [Fact]
    public void AssemblyFileFromSourceWritesALoadableDll()
    {
        string dll = CompilerAssistant.AssemblyFileFromSource(WriteSource(TruthSource), [], []);

        Assert.True(File.Exists(dll));
        var type = System.Reflection.Assembly.LoadFrom(dll).GetType("NameQuestion");
        Assert.True(typeof(IQHelper).IsAssignableFrom(type));
        Assert.Equal("", CompilerAssistant.AssemblyFileFromSource(WriteSource("class Broken {"), [], []));
        Assert.Matches(@"^\d+(\.\d+)?$", CompilerAssistant.LanguageVersion());
    }
}
