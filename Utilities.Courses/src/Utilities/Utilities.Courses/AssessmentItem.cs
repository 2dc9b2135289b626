namespace Utilities.Courses
{
    /// <summary>
    /// Represents an assessment item, such as an instructional text, true or false question, numerical question, etc. 
    /// </summary>
    public abstract class AssessmentItem
    {
        /// <summary>
        /// Generator for randomised questions.
        /// </summary>
        protected readonly Random random;
        /// <summary>
        /// Flag that determines if the question is meant to be a true or false type question in a proof section.
        /// If set to true, any answers that are true should be sandwiched between <code>***</code>.
        /// </summary>
        protected readonly bool isProof;

        /// <summary>
        /// Creates an assessment item.
        /// </summary>
        /// <param name="random">Generator for randomised answers. Pass a private instance of <code>System.Random</code>. To share the same random number generator across multiple questions and thus prevent redefinition of global variables, pass in the same instance of the <code>System.Random</code> to each class instance.</param>
        /// <param name="isProof">Determines if the instance is meant to be used in a proof question.</param>
        public AssessmentItem(Random random, bool isProof) 
        {
            // The same Random instance is kept, not copied, so items built with one shared
            // generator draw from a single sequence. No null check is made here.
            this.random = random;
            // Fixed at construction; the proof mode of an item cannot change afterwards.
            this.isProof = isProof; 
        }

        /// <summary>
        /// If the assessment is designed to be printed, decide if a page break is introduced after the question.
        /// </summary>
        public bool PageBreak { get; set; }
    }
}
