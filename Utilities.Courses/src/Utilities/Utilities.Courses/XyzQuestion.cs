/*
 * Builds a multiple-choice question over three statements: a randomly chosen truth pattern decides
 * whether X, Y and Z get a correct or an incorrect statement, five distinct pattern descriptions
 * become options A to E, and they are appended after the stem from GetXyz before the index of the
 * right option is registered.
 */
using System.Text;
using System.Web;

namespace Utilities.Courses
{
    /// <summary>
    /// A question stating "...which of the statements X, Y and Z are true..."
    /// </summary>
    public class XyzQuestion : XyzQuestionBase
    {
        /// <summary>
        /// Truth patterns in words, indexed by pattern: bit 0 is X, bit 1 is Y, bit 2 is Z.
        /// </summary>
        private static readonly string[] PatternWords =
        {
            "None of X, Y and Z",
            "X only",
            "Y only",
            "X and Y only",
            "Z only",
            "X and Z only",
            "Y and Z only",
            "X, Y and Z",
        };

        public XyzQuestion(Random random, bool isProof = false) : base(random, isProof)
        {
        }

        public override string GetQuestion(Action<string, ushort>? registerAnswer)
        {
            var sb = new StringBuilder();

            const int INCORRECTS_COUNT = 3;
            const int CORRECTS_COUNT = 3;

            CheckAnswerOptionCounts(sb, INCORRECTS_COUNT, CORRECTS_COUNT);

            // Five different truth patterns; the one at thisAnswer is the right one.
            int[] patterns = Enumerable.Range(0, PatternWords.Length).OrderBy(x => random.Next()).Take(5).ToArray();
            // thisAnswer must lie in 0..4, since only five of the eight patterns are kept; for
            // truth 5 (binary 101) X and Z get true statements, Y a false one, and the right
            // option reads "X and Z only".
            int truth = patterns[thisAnswer];

            // Each statement takes its own slot of a shuffled pool, so X, Y and Z never share a
            // statement; this needs at least three corrects and three incorrects, the counts
            // passed above.
            string[] trues = corrects.OrderBy(x => random.Next()).ToArray();
            string[] falses = incorrects.OrderBy(x => random.Next()).ToArray();
            X = (truth & 1) != 0 ? trues[0] : falses[0];
            Y = (truth & 2) != 0 ? trues[1] : falses[1];
            Z = (truth & 4) != 0 ? trues[2] : falses[2];

            XyzAnswerList = patterns.Select(p => PatternWords[p]).ToArray();

            // Display the html.
            sb.Append(GetXyz());
            sb.AppendLine("<ol type='A' class='qanswers'>");
            for (int ii = 0; ii < XyzAnswerList.Length; ii++)
            {
                string x = HtmlEncodeAnswers ? HttpUtility.HtmlEncode(XyzAnswerList[ii]) : XyzAnswerList[ii];
                // Constant-width formatting wins when both flags are set.
                if (AnswersInConstantWidthFont)
                {
                    sb.AppendFormat("<li class='ansInCode'><code>{0}</code></li>\n", x);
                }
                else if (AnswersInPreTag)
                {
                    sb.AppendFormat("<li class='ansInPre'><pre>{0}</pre></li>\n", x);
                }
                else
                {
                    sb.AppendFormat("<li class='ansStd'>{0}</li>\n", x);
                }
            }
            sb.AppendLine("</ol>");

            if (registerAnswer != null)
            {
                registerAnswer.Invoke(Helpers.AnswerCode(thisAnswer), Marks);
            }
            return sb.ToString();
        }
    }
}
