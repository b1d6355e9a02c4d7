/*
 * Vote tally for one question number, with nullable counters for answers A, B and C.
 */
namespace Student_evaluation.Models
{
    public class std_evaluation
    {
        public int Id { get; set; }
        public int question_no { get; set; }
        public int? A { get; set; }
        public int? B { get; set; }
        public int? C { get; set; }
    }
}
