using System.Reflection;
using System.Text;

namespace Utilities.Courses
{
    /// <summary>
    /// Helper static methods.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// Return true, false or multiple-choice answers as bits that go into a submission string. A should be passed in as 0 through E then represented as 0x1 through 0x10 respectively. Combo answers are bit-wise added.
        /// </summary>
        /// <param name="c">Parameter array of codes A=0, B=1, ..., E = 4.</param>
        /// <returns>String integer representing the answer.</returns>
        public static string AnswerCode(params char[] c)
        {
            // 'A' maps to 0, so AnswerCode('A', 'C') passes {0, 2} and returns "5".
            int[] ia = new int[c.Length];
            for (int i = 0; i < c.Length; i++)
            {
                ia[i] = c[i] - 'A';
            }
            return AnswerCode(ia);
        }

        /// <summary>
        /// Map answers to a form posted from an HTML form element.
        /// </summary>
        /// <param name="code">Answer as a sequence of ints. A = 0, B = 1, etc.</param>
        /// <returns>Answer encoded in an integer.</returns>
        public static string AnswerCode(params int[] code)
        {
            int ans = 0;
            for (int i = 0; i < code.Length; i++)
            {
                // Each code sets one bit; a repeated code sets the same bit again. For example {1,
                // 3} gives 2 | 8 = "10".
                ans |= 1 << code[i];
            }
            return ans.ToString();
        }

        public static string AnswerOption(string answerCode)
        {
            // Throws on a non-numeric string.
            return AnswerOption(int.Parse(answerCode));
        }

        public static string AnswerOption(int answerCode)
        {
            string s;
            // Only single-answer codes map to a letter. Combinations such as 5 (A and C), and 0,
            // give "X".
            switch (answerCode)
            {
                case 1:
                    s = "A";
                    break;
                case 2:
                    s = "B";
                    break;
                case 4:
                    s = "C";
                    break;
                case 8:
                    s = "D";
                    break;
                case 16:
                    s = "E";
                    break;
                default:
                    s = "X";
                    break;
            }
            return s;
        }

        /// <summary>
        /// Shuffle strings.
        /// </summary>
        /// <param name="x1"></param>
        /// <param name="x2"></param>
        /// <param name="x3"></param>
        /// <param name="random"></param>
        public static void Shuffle(ref string x1, ref string x2, ref string x3, Random random)
        {
            // Each string draws one random sort key, so the result depends on the random state
            // passed in.
            string[] xa = new[] { x1, x2, x3 }.OrderBy(x => random.Next()).ToArray();
            x1 = xa[0];
            x2 = xa[1];
            x3 = xa[2];
        }

        /// <summary>
        /// Generate a list of questions found in an assembly using default bounded variables and methods as defined in an external interface IQHelper. isProof is a flag to determine if questions are formatted to answers of a proof is intended, where here the answers are separated out with *** ... ***
        /// </summary>
        /// <param name="targetAssembly">Assembly image in bytes.</param>
        /// <param name="seed">Non-zero seed into random number generator.</param>
        /// <returns>A list of question objects found in the assembly.</returns>
        public static List<AssessmentItem> QuestionFromAssembly(byte[] targetAssembly, bool isProof, int seed)
        {
            // Equal seeds reproduce the same questions. Every question method must accept exactly
            // (Random, bool) in this order.
            var cons = new Object[] { new System.Random(seed), isProof };
            
            return QuestionFromAssemblyInternal(targetAssembly, cons);
        }

        /// <summary>
        /// Generate a list of questions found in an assembly using default bounded variables and methods as defined in an external interface IQHelper.
        /// </summary>
        /// <param name="targetAssembly">Assembly image in bytes.</param>
        /// <param name="random">Pass in an instance of the random number generator, can be passed to all questions if we want pseudo-random data repeatable.</param>
        /// <returns>A list of question objects found in the assembly.</returns>
        public static List<AssessmentItem> QuestionFromAssembly(byte[] targetAssembly, System.Random random, bool isProof)
        {
            var cons = new Object[] { random, isProof };
            return QuestionFromAssemblyInternal(targetAssembly, cons);
        }

        private static List<AssessmentItem> QuestionFromAssemblyInternal(byte[] targetAssembly, object[] cons)
        {
            var questions = new List<AssessmentItem>();

            // Each call loads a new copy of the image into the process.
            Assembly assembly = Assembly.Load(targetAssembly);
            foreach (Type type in assembly.GetTypes())
            {
                if (typeof(IQHelper).IsAssignableFrom(type))
                {
                    var helper = Activator.CreateInstance(type) as IQHelper;

                    // Methods are invoked with a null target, so question methods must be public
                    // and static.
                    foreach (var method in type.GetMethods())
                    {
                        // The return type must match exactly. Methods declared to return a
                        // subclass are skipped.
                        if (method.ReturnType == typeof(InstructionalItem))
                        {
                            // All methods share one Random, so the generated values depend on the
                            // order in which methods are found.
                            var obj = method.Invoke(null, cons);
                            if (obj is InstructionalItem)
                            {
                                questions.Add(obj as InstructionalItem);
                            }
                        } else if (method.ReturnType == typeof(QuestionBase))
                        {
                            var obj = method.Invoke(null, cons);
                            if (obj is QuestionBase)
                            {
                                questions.Add(obj as QuestionBase);
                            }
                        }
                    }
                }
            }
            return questions;
        }

        /// <summary>
        /// Return the hex string of a byte array.
        /// </summary>
        /// <param name="ba">Byte array.</param>
        /// <returns>Hexadecimal string representation.</returns>
        public static string GetHex(byte[] ba)
        {
            // Two uppercase hex digits per byte, e.g. {0x0A, 0xFF} gives "0AFF". An empty array
            // gives "".
            var hex = new StringBuilder("");
            for (var i = 0; i < ba.Length; i++)
            {
                hex.AppendFormat("{0:X2}", ba[i]);
            }
            return hex.ToString();
        }
    }
}
