using System.Text;

namespace Utilities.Courses
{
    public abstract class TrueFalseQuestion : QuestionBase
    {
        /// <summary>
        /// The list of string options indexed by [0..4].
        /// </summary>
        public string[] AnswerOptions { get; protected set; }

        /// <summary>
        /// Counts the number of answers that collide. Answers that collide may still be rendered as valid options, but are not entered into the internal answer bank.
        /// </summary>
        protected uint answerCollisions;

        protected readonly int thisAnswer;

        /// <summary>
        /// A list of one or more statements that represent a correct answer to the question.
        /// <remarks>These are accessible to users.</remarks>
        /// </summary>
        protected List<string> corrects = new List<string>();

        /// <summary>
        /// A (second) list of one or more statements representing correct answers to the question. 
        /// <remarks>These are inaccessible to users, but used to test for set membership in incorrects.</remarks>
        /// </summary>
        protected List<string> correctsShadow = new List<string>();

        /// <summary>
        /// A list of one or more statements that represent incorrect answers to the question.
        /// </summary>
        protected List<string> incorrects = new List<string>();

        public TrueFalseQuestion(Random random, bool isProof) : base(random, isProof)
        {
            // Drawn once per instance, so every call to GetQuestion puts the correct option at the
            // same letter. The upper bound 5 is exclusive, giving 0..4.
            thisAnswer = random.Next(0, 5); // answers A-E.
            Marks = 2;
            Stem = "";
        }

        /// <summary>
        /// Making the answer options appear in constant width font (monospace). This is useful when you have elements that are aligned or are used to emphasise the expected answer in the question.
        /// </summary>
        public bool AnswersInConstantWidthFont { get; set; }

        /// <summary>
        /// Allow display of answers in <code>pre</code> tags: useful when including code snippets or long lines.
        /// </summary>
        public bool AnswersInPreTag { get; set; }

        /// <summary>
        /// Set to true to htmlencode and display answers in a reasonably safe form.
        /// </summary>
        public bool HtmlEncodeAnswers { get; set; }

        /// <summary>
        /// Add acquiescence, e.g. add abnormal choices to answers that produce "Should not have happened message".
        /// </summary>
        public bool Acquiesce { get; set; }

        /// <summary>
        /// Add answers that are correct.
        /// </summary>
        /// <param name="xs">A </param>
        /// <returns>true if all answers are not already stored as correct or incorrect, false is one or more are duplicates.</returns>
        public bool AddCorrects(params string[] xs)
        {
            var everythingIsOk = true;
            foreach (var x in xs)
            {
                // Duplicates are checked against the bare text in correctsShadow, because in proof
                // mode corrects holds the prefixed text and would never match.
                if (!correctsShadow.Contains(x) && !incorrects.Contains(x))
                {
                    correctsShadow.Add(x);
                    // In proof mode the shown correct statement carries a "*** " prefix, so
                    // TruthPool and the rendered options show it marked.
                    var answer = isProof ? $"*** {x}" : x;
                    corrects.Add(answer);
                }
                else
                {
                    // A duplicate is skipped rather than thrown, so the remaining items in xs are
                    // still added. The count drives AnswersCollide.
                    Console.WriteLine("WARNING: {0}: (correct) answer [{1}] is already added.", Id, x);
                    answerCollisions++;
                    everythingIsOk = false;
                }
            }
            return everythingIsOk;
        }

        /// <summary>
        /// Add answers that are false.
        /// </summary>
        /// <param name="xs"></param>
        /// <returns>true if all answers are new to the answer collection, false if there is a duplicate of an already added answer.</returns>
        public bool AddIncorrects(params string[] xs)
        {
            bool everythingIsOk = true;
            foreach (var x in xs)
            {
                // This is the same test as AddCorrects, so a statement can never sit in both pools
                // or twice in one.
                if (!correctsShadow.Contains(x) && !incorrects.Contains(x))
                {
                    incorrects.Add(x);
                }
                else
                {
                    Console.WriteLine("WARNING: {0}: (incorrect) answer [{1}] is already added.", Id, x);
                    answerCollisions++;
                    everythingIsOk = false;
                }
            }
            return everythingIsOk;
        }

        public bool AnswerDoesNotCollide(string ans)
        {
            return !correctsShadow.Contains(ans) && !incorrects.Contains(ans);
        }

        /// <summary>
        /// Empty the collections of statements representing correct and incorrect answers.
        /// </summary>
        public void ClearAnswerOptions()
        {
            corrects.Clear();
            incorrects.Clear();
            correctsShadow.Clear();
            // Resetting the count makes AnswersCollide reflect only answers added after the clear.
            answerCollisions = 0U;
        }

        /// <summary>
        /// Index of the expected answer, 0 for A through 4 for E.
        /// </summary>
        public int ExpectedAnswerCode
        {
            get
            {
                return thisAnswer;
            }
        }

        /// <summary>
        /// Return A, B, C, D or E.
        /// </summary>
        /// <returns>A character of "A ... E"</returns>
        public override string ExpectedAnswer()
        {
            // Helpers.AnswerOption receives a one-hot bit, not the index: thisAnswer 2 passes 4.
            return Helpers.AnswerOption(1 << thisAnswer);
        }

        /// <summary>
        /// Determines if the submitted answer is correct.
        /// </summary>
        /// <param name="submittedAns">Student posted code for "A" though "E".</param>
        /// <returns>True if answer matches expected answer.</returns>
        public override bool IsCorrectAnswer(string submittedAns)
        {
            // Only the submission is trimmed. string.Equals is ordinal and case-sensitive.
            var trimAndVerify = submittedAns.Trim().Equals(ExpectedAnswer());
            return trimAndVerify;
        }

        /// <summary>
        /// Checks if sizes of the true and false statements are equal to or exceeded expected.
        /// </summary>
        /// <param name="sb">String builder output.</param>
        /// <param name="INCORRECTS_COUNT">Number of expected incorrect statement.</param>
        /// <param name="CORRECTS_COUNT">Number of expected correct statement.</param>
        /// <exception cref="Exception">Will emit an exception if the number of incorrect or correct answer statements is less than the expected size.</exception>
        protected void CheckAnswerOptionCounts(StringBuilder sb, int INCORRECTS_COUNT, int CORRECTS_COUNT)
        {
            if (corrects.Count < CORRECTS_COUNT)
            {
                // The message goes into sb before the throw, so it is visible only to a caller
                // that still holds sb.
                var errMsg = $"{Id}: The true statement pool should have a minimum of {CORRECTS_COUNT} statement(s).";
                sb.AppendLine(errMsg);
                throw new Exception(errMsg);
            }

            if (incorrects.Count < INCORRECTS_COUNT)
            {
                var errMsg = $"{Id}: The false statement pool should have a minimum of {INCORRECTS_COUNT} statement(s).";
                sb.AppendLine(errMsg);
                throw new Exception(errMsg);
            }
        }

        public string[] TruthPool
        {
            get
            {
                // ToArray returns a copy, so callers cannot change the pool through it.
                return corrects.ToArray();
            }
        }

        public string[] FalsePool
        {
            get
            {
                return incorrects.ToArray();
            }
        }

        /// <summary>
        /// Returns true if there were any duplicate entries of correct and incorrect answers added to the collection.
        /// </summary>
        public bool AnswersCollide
        {
            get
            {
                return answerCollisions != 0;
            }
        }
    }
}
