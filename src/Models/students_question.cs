/*
 * A question submitted by a student, filed under a question_no string.
 */
namespace Student_evaluation.Models
{
    public class students_question
    {
        public int Id { get; set; }
        public string question_no { get; set; }
        public string std_question { get; set; }

    }
}
