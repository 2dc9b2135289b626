/*
 * Renders a numeric-answer question as a stem-only HTML block and accepts a submission when it
 * parses to a number inside the inclusive range stored as the strings AnsGTE and AnsLTE.
 */
using System.Text;

namespace Utilities.Courses
{
    public class NumericalQuestion : QuestionBase
    {
        public NumericalQuestion(Random random, bool isProof) : base(random, isProof)
        {
        }

        public override string GetQuestion(Action<string, ushort>? registerAnswer = null)
        {
            var sb = new StringBuilder();
            sb.AppendLine("<div class='qstem'>");
            AddMark(sb);
            sb.AppendLine($"{Stem}\n");
            sb.AppendLine("</div>");
            return sb.ToString();
        }

        /// <summary>
        /// Lower bound
        /// </summary>
        public string AnsGTE { get; set; }

        /// <summary>
        /// Upper bound
        /// </summary>
        public string AnsLTE { get; set; }

        public override string ExpectedAnswer()
        {
            double.TryParse(AnsGTE, out double x);
            double.TryParse(AnsLTE, out double y);
            // The expected answer is the midpoint, so bounds "2" and "4" give "3"; a bound that
            // fails to parse counts as 0.
            var z = (x + y) / 2;
            return z.ToString();
        }

        public override bool IsCorrectAnswer(string submittedAns)
        {
            // A non-numeric submission is rejected before the bounds are read.
            if (!double.TryParse(submittedAns, out double y))
                return false;
            double.TryParse(AnsGTE, out double x1);
            double.TryParse(AnsLTE, out double x2);
            // Both ends are inclusive, so with bounds 2 and 4 an answer of 4 is correct.
            return y >= x1 && y <= x2;
        }
    }
}
