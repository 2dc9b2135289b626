/*
 * Builds a five-option choice question in which one option comes from the correct pool and four
 * from the incorrect pool, with the correct one placed at the index drawn in the base constructor.
 * GetQuestion checks the pool sizes, draws four distinct incorrect indices and one correct index
 * from the shared random generator, fills AnswerOptions, renders the stem and an A–E list, then
 * reports the answer code and marks through the optional callback. Each call redraws the options,
 * overwrites AnswerOptions and consumes random numbers, so repeated calls shift later draws.
 */
using System.Text;
using System.Web;

namespace Utilities.Courses
{
    /// <summary>
    /// A question stating "...choose which option is always true..."
    /// </summary>
    public class TruthQuestion : TrueFalseQuestion
    {
        public TruthQuestion(Random random, bool isProof = false) : base(random, isProof)
        {
        }

        public override string GetQuestion(Action<string, ushort>? registerAnswer)
        {
            var sb = new StringBuilder();

            const int INCORRECTS_COUNT = 4;
            const int CORRECTS_COUNT = 1;

            // Throws when there are fewer than four incorrect or fewer than one correct
            // statements; without this, the distinct-index loop below could never finish.
            CheckAnswerOptionCounts(sb, INCORRECTS_COUNT, CORRECTS_COUNT);

            HashSet<int> randomIncorrectIdxSet = new HashSet<int>();
            // Duplicate draws are absorbed by the set, so drawing repeats until four distinct
            // indices exist.
            while (randomIncorrectIdxSet.Count < INCORRECTS_COUNT)
            {
                int idx = random.Next(0, incorrects.Count);
                randomIncorrectIdxSet.Add(idx);
            }

            int[] randomIncorrectIdxArr = new int[INCORRECTS_COUNT];
            randomIncorrectIdxSet.CopyTo(randomIncorrectIdxArr);

            int randomCorrectIdx = random.Next(0, corrects.Count);

            // Array with all options.
            AnswerOptions = new string[INCORRECTS_COUNT + CORRECTS_COUNT];

            int ii;
            int j = 0;
            // Every slot except thisAnswer takes the next drawn incorrect; for example, thisAnswer
            // 2 fills slots 0, 1, 3 and 4, and slot 2 then receives the correct statement.
            for (ii=0; ii<AnswerOptions.Length; ii++) 
            {
                if (ii != thisAnswer)
                {
                    AnswerOptions[ii] = incorrects[randomIncorrectIdxArr[j++]];
                }
            }
            AnswerOptions[thisAnswer] = corrects[randomCorrectIdx];

            // Display the html.
            sb.AppendLine("<div class='qstem'>");
            AddMark(sb);
            sb.AppendLine($"{Stem}\n");
            sb.AppendLine("</div>");
            sb.AppendLine("<ol type='A' class='qanswers'>");
            for (ii = 0; ii < AnswerOptions.Length; ii++)
            {
                // Encoding is applied before styling, and constant-width font takes precedence
                // over pre tags when both flags are set.
                string x = HtmlEncodeAnswers ? HttpUtility.HtmlEncode(AnswerOptions[ii]) : AnswerOptions[ii];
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
                // The code is the bit value of the answer index, so thisAnswer 2 reports "4".
                registerAnswer.Invoke(Helpers.AnswerCode(thisAnswer), Marks);
            }
            return sb.ToString();
        }
    }
}
