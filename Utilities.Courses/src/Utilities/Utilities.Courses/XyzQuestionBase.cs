using System.Text;
using System.Web;

namespace Utilities.Courses
{
    /// <summary>
    /// A question on three statements X, Y and Z, each of them true or false.
    /// </summary>
    public abstract class XyzQuestionBase : TrueFalseQuestion
    {
        public XyzQuestionBase(Random random, bool isProof = false) : base(random, isProof)
        {
        }

        /// <summary>
        /// Statement X.
        /// </summary>
        public string X { get; protected set; } = string.Empty;

        /// <summary>
        /// Statement Y.
        /// </summary>
        public string Y { get; protected set; } = string.Empty;

        /// <summary>
        /// Statement Z.
        /// </summary>
        public string Z { get; protected set; } = string.Empty;

        /// <summary>
        /// The answer options A..E in words, indexed by [0..4].
        /// </summary>
        public string[] XyzAnswerList { get; protected set; } = new string[5];

        /// <summary>
        /// Get the stem and the statements X, Y and Z as HTML.
        /// </summary>
        /// <returns>A string containing the HTML formatted stem and statements.</returns>
        public string GetXyz()
        {
            var sb = new StringBuilder();
            sb.AppendLine("<div class='qstem'>");
            AddMark(sb);
            sb.AppendLine($"{Stem}\n");
            // The order X, Y, Z matches bits 0, 1 and 2 of the pattern in XyzQuestion.
            foreach (var (label, statement) in new[] { ("X", X), ("Y", Y), ("Z", Z) })
            {
                // The statements follow HtmlEncodeAnswers like the options do. Stem is written
                // without encoding.
                string x = HtmlEncodeAnswers ? HttpUtility.HtmlEncode(statement) : statement;
                sb.AppendFormat("<p class='xyz'><b>{0}</b>: {1}</p>\n", label, x);
            }
            sb.AppendLine("</div>");
            return sb.ToString();
        }
    }
}
