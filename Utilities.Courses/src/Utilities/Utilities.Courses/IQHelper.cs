namespace Utilities.Courses
{
    /// <summary>
    /// Marker for a class of a question source whose public static methods <code>(Random, bool)</code> return the questions (<see cref="QuestionBase"/>) or instructions (<see cref="InstructionalItem"/>).
    /// </summary>
    public interface IQHelper
    {
    }
}
