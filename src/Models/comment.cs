/*
 * Stored comment, tied to a question by its question_no string.
 */
namespace Student_evaluation.Models
{
    public class comment
    {
        public int Id { get; set; }
        public string question_no { get; set; }
        public string coments { get; set; }

    }
}
