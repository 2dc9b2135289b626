/*
 * Reads an optional --qti12 flag, then a quiz id, quiz name, variant count and input files, sorts
 * the files by extension and hands them to the QTI 1.2 or QTI 2.1 processor; with fewer than four
 * arguments after the flag it prints usage and returns 1.
 */
namespace Utilities.Courses
{
    public class QtiGen
    {
        public static int Main(string[] args)
        {
            bool qti12 = args.Length > 0 && args[0] == "--qti12";
            string[] rest = qti12 ? args[1..] : args;
            if (rest.Length < 4)
            {
                Console.WriteLine("Usage: QtiGen [--qti12] <quizId> <quizName> <variants> <file.html|file.cs|file.dll>...");
                return 1;
            }

            string[] files = rest[3..];
            // Files with any other extension match none of these filters and are dropped without a
            // message.
            List<string> htmlFiles = files.Where(f => f.EndsWith(".html") || f.EndsWith(".htm")).ToList();
            List<string> csFiles = files.Where(f => f.EndsWith(".cs")).ToList();
            string[] libs = files.Where(f => f.EndsWith(".dll")).ToArray();
            string[] refs = [];
            // int.Parse throws on a non-numeric variant count instead of printing usage.
            int variants = int.Parse(rest[2]);

            if (qti12)
            {
                Qti12.Processor.CreateQti(htmlFiles, csFiles, libs, refs, variants, rest[1], rest[0]);
            }
            else
            {
                Qti21.Processor.CreateQti(htmlFiles, csFiles, libs, refs, variants, rest[1], rest[0]);
            }
            return 0;
        }
    }
}
