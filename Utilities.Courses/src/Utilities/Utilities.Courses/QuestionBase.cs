using System.Text;

namespace Utilities.Courses
{
    public abstract class QuestionBase : AssessmentItem
    {
        public string Id { get; set; } = string.Empty;

        public string Stem { get; set; } = string.Empty;

        /// <summary>
        /// Marks for this question.
        /// </summary>
        public ushort Marks { get; set; }

        /// <summary>
        /// Display marks next to the question stem. Our default display format looks like this [✔ 2] where 2 is an example value.
        /// </summary>
        public bool ShowMarks { get; set; }

        public QuestionBase(Random random, bool isProof) : base(random, isProof)
        {
            // Default mark value. ushort keeps marks non-negative, with a maximum of 65535.
            Marks = 2;
            Stem = "";
        }

        /// <summary>
        /// Returns "A", "B", "C", etc. depending on answer numbering in the derived class. If there are no multiple choice options supplied, then expect null as a return result.
        /// </summary>
        /// <returns>A single character string.</returns>
        public virtual string ExpectedAnswer()
        {
            // The base version returns an empty string. Derived classes override it to return the
            // option letter.
            return string.Empty;
        }

        /// <summary>
        /// Test if an answer input is correct.
        /// </summary>
        /// <param name="submittedAns"></param>
        /// <returns></returns> 
        public abstract bool IsCorrectAnswer(string submittedAns);

        /// <summary>
        /// Get the stem and answer options as HTML.
        /// </summary>
        /// <param name="registerAnswer">Callback that registers the answer and computes marks.</param>
        /// <returns>A string containing HTML formatted question and options.</returns>
        public abstract string GetQuestion(Action<string, ushort>? registerAnswer = null);

        protected void AddMark(StringBuilder sb)
        {
            // When ShowMarks is false nothing is appended, so callers can call this without
            // checking.
            if (ShowMarks)
            {
                // For example, with Marks = 3 this appends "<b>[✔ 3]</b> " followed by a newline.
                sb.AppendLine($"<b>[✔ {Marks}]</b> ");
            }
        }

        /// <summary>
        /// Helps to decode a Base64-encoded string into decoded UTF-8 text.
        /// </summary>
        /// <param name="b64string">Base-64 encoded string.</param>
        /// <returns>Decoded text string.</returns>
        public static string DecodedBase64(string b64string)
        {
            // Throws FormatException for text that is not valid Base64, and ArgumentNullException
            // for null. An empty string decodes to zero bytes.
            var data = Convert.FromBase64String(b64string);
            // Invalid UTF-8 byte sequences become U+FFFD replacement characters instead of
            // throwing.
            return System.Text.Encoding.UTF8.GetString(data);
        }
    }
}
