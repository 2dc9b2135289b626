namespace Utilities.Courses
{
    /// <summary>
    /// A class to display instruction.
    /// </summary>
    public class InstructionalItem : AssessmentItem
    {
        /// <summary>
        /// Adds no answer logic; random and isProof are passed straight to the base, so
        /// instructions can sit in the same sequence as questions.
        /// </summary>
        public InstructionalItem(Random random, bool isProof) : base(random, isProof)
        {
        }

        /// <summary>
        /// Instructional text to display.
        /// </summary>
        public string Instruction { get; set; } = string.Empty;

        /// <summary>
        /// If true, there's won't be an automatic border placed around the instuctional item in HTML.
        /// </summary>
        public bool NoAutoBorder { get; set; }
    }
}
