/*
 * Admin account row; AdminController's login matches its name and password.
 */
namespace Student_evaluation.Models
{
    public class admin
    {
        public int Id { get; set; }
        public string name { get; set; }
        public string password { get; set; }
    }
}
