/*
 * Shows a stem-only HTML question and accepts a typed answer when its trimmed text exactly matches
 * any entry of Answers; the first entry is reported as the expected answer.
 */
using System.Text;

namespace Utilities.Courses
{
    public class ShortTextQuestion : QuestionBase
    {
        public ShortTextQuestion(Random random, bool isProof) : base(random, isProof)
        {
            Answers = new List<string>();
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

        public List<string> Answers { get; private set; }

        public override string ExpectedAnswer()
        {
            // With no answers configured this returns null instead of an empty string.
            return Answers.Count == 0 ? null : Answers[0];
        }

        public override bool IsCorrectAnswer(string submittedAns)
        {
            // Only the submission is trimmed, and matching is exact and case-sensitive, so "Paris"
            // matches but "paris" does not.
            return Answers.Contains(submittedAns.Trim());
        }
    }
}
