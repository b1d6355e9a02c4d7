/*
 * Serves JSON endpoints for a question-based evaluation. Votes raise one of three counters (A, B,
 * C) on the std_evaluation row for a question number, and graph_value returns that number's rows.
 * Comments and student questions are stored and listed per question number. Each action reads its
 * inputs from Request and answers with JSON that allows GET. All actions share one database
 * context per controller instance, while the vote lock is static and so is shared by every
 * instance in the process.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Data.Entity.Migrations;
using Student_evaluation.Models;
namespace Student_evaluation.Controllers
{
    public class HomeController : Controller
    {
        private studentEvaluationEntities see = new studentEvaluationEntities();
        /// <summary>
        /// The lock is static so that concurrent requests, each with its own controller and
        /// context, wait on the same monitor around the read-then-increment in student_evaluation.
        /// </summary>
        private static readonly object vote_lock = new object();
        
        public JsonResult Index()
        {
            return Json("WELCOME TO MY Buddy :) ", JsonRequestBehavior.AllowGet);
        }
        public JsonResult student_evaluation()
        {
            std_evaluation qustion;
            // Convert.ToInt32 returns 0 for a missing parameter and throws FormatException for
            // non-numeric text.
            int question_no = Convert.ToInt32(Request["question-no"]);
            // If the "seleted" parameter is missing, select_opti is null. Equals on it then throws
            // NullReferenceException, but only once a row with the requested number is met,
            // because the question_no test is evaluated first.
            string select_opti = Request["seleted"];

            // one vote at a time: each reads a count and writes it back plus one
            lock (vote_lock)
            foreach (std_evaluation obj_para in see.std_evaluation.ToList())
            {
                // The loop scans the whole loaded table, and the letter test ignores case for a, b
                // and c. For example, question-no=3 with seleted=B skips this branch, enters the
                // next one and raises B on the first row numbered 3.
                if (obj_para.question_no.Equals(question_no) && (select_opti.Equals("a") || select_opti.Equals("A")))
                {
                    qustion = see.std_evaluation.Where(x => x.question_no.Equals(question_no)).First();
                    if (qustion != null)
                    {
                        qustion.question_no = obj_para.question_no;
                        // A is int?, so lifted addition keeps a null count null, while a count of
                        // 4 becomes 5. The other fields are written back unchanged, so only A
                        // moves.
                        qustion.A = obj_para.A + 1;
                        qustion.B = obj_para.B;
                        qustion.C = obj_para.C;
                        // AddOrUpdate matches the entity by its key, so the existing row is
                        // updated rather than inserted. SaveChanges writes it while the lock is
                        // still held.
                        see.std_evaluation.AddOrUpdate(qustion);
                        see.SaveChanges();
                        var sp = new { result = true };
                        // Returning on the first matching row means each request increments at
                        // most one row, even if several rows share the number.
                        return Json(sp, JsonRequestBehavior.AllowGet);
                    }
                    else { continue; }
                }
                else if (obj_para.question_no.Equals(question_no) && (select_opti.Equals("b") || select_opti.Equals("B")))
                {
                    // FirstOrDefault would send a missing row to the continue branch instead of
                    // throwing, but obj_para has already matched, so a row is present.
                    qustion = see.std_evaluation.Where(x => x.question_no.Equals(question_no)).FirstOrDefault();
                    if (qustion != null)
                    {
                        qustion.question_no = obj_para.question_no;
                        qustion.A = obj_para.A;
                        qustion.B = obj_para.B + 1;
                        qustion.C = obj_para.C;
                        see.std_evaluation.AddOrUpdate(qustion);
                        see.SaveChanges();
                        var sp = new { result = true };
                        return Json(sp, JsonRequestBehavior.AllowGet);
                    }
                    else { continue; }
                }
                else if (obj_para.question_no.Equals(question_no) && (select_opti.Equals("c") || select_opti.Equals("C")))
                {
                    qustion = see.std_evaluation.Where(x => x.question_no.Equals(question_no)).FirstOrDefault();
                    if (qustion != null)
                    {
                        qustion.question_no = obj_para.question_no;
                        qustion.A = obj_para.A;
                        qustion.B = obj_para.B;
                        qustion.C = obj_para.C + 1;
                        see.std_evaluation.AddOrUpdate(qustion);
                        see.SaveChanges();
                        var sp = new { result = true };
                        return Json(sp, JsonRequestBehavior.AllowGet);
                    }
                    else { continue; }
                }
                else if (obj_para.question_no.Equals(question_no))
                {
                    var sp = new { result = false };
                    return Json(sp, JsonRequestBehavior.AllowGet);
                }
            }
            // Reached when no row has the requested number, including when the table is empty.
            var sty = new { result = false };
            return Json(sty, JsonRequestBehavior.AllowGet);
        }
        //graph value ----->

        public JsonResult graph_value()
        {
            List<std_evaluation> st_obj = new List<std_evaluation>();
            int question_no = Convert.ToInt32(Request["question-no"]);
            // The query only decides whether the number exists. The whole table is then loaded and
            // filtered in memory, giving every row for the number as an array of Id, question_no,
            // A, B and C.
            std_evaluation val = see.std_evaluation.Where(x => x.question_no.Equals(question_no)).FirstOrDefault();
            if (val != null)
            {
                foreach (std_evaluation do_para in see.std_evaluation.ToList())
                {
                    if (do_para.question_no.Equals(question_no))
                    {
                        st_obj.Add(do_para);
                    }
                }
                return Json(st_obj, JsonRequestBehavior.AllowGet); 
              
            }
            else
            {
                // Here result is the string "null", not an array, so callers tell the two outcomes
                // apart by shape.
                var em = new { result = "null" };
                return Json(em, JsonRequestBehavior.AllowGet);
            }
        }
        
        public JsonResult add_comments()
        {
            comment cmnt = new comment();
            // question_no is kept as the raw string, not parsed as in the vote actions, so "03"
            // and "3" become different keys. Neither parameter is checked, and true is returned
            // once SaveChanges returns.
            cmnt.question_no = Request["question-no"];
            cmnt.coments = Request["comments"];
            see.comments.Add(cmnt);
            see.SaveChanges();
            var m = new { result = true };
            return Json(m, JsonRequestBehavior.AllowGet);
        }
        
        public JsonResult get_comments()
        {
            comment com = new comment();
            com.question_no = Request["question-no"];
            // The temporary comment only carries the requested number into the query. com is then
            // replaced by the first stored comment with that number, or by null.
            com = see.comments.Where(x => x.question_no.Equals(com.question_no)).FirstOrDefault();
            var cm = new List<comment>();
            if (com != null)
            {
                // All comments are scanned in memory, keeping those whose question_no equals the
                // requested one under string.Equals, which compares ordinally.
                foreach (comment c in see.comments.ToList())
                {
                    if (com.question_no.Equals(c.question_no))
                    {
                        cm.Add(c);
                    }
                }
                return Json(cm, JsonRequestBehavior.AllowGet);
            }
            else
            {
                // No comment for the number gives boolean false, whereas graph_value and
                // get_student_question return the string "null".
                var em = new { result = false };
                return Json(em, JsonRequestBehavior.AllowGet);
            }
        }
        
        public JsonResult add_student_question()
        {
            students_question sq = new students_question();
            sq.question_no = Request["question-no"];
            sq.std_question = Request["std-question"];
            // Only null is rejected, so an empty string for either parameter is still stored.
            if ((sq.question_no != null) && (sq.std_question != null))
            {
                see.students_question.Add(sq);
                see.SaveChanges();
                var se = new { result = true };
                return Json(se, JsonRequestBehavior.AllowGet);
            }
            else{
                var se = new { result = false };
                return Json(se, JsonRequestBehavior.AllowGet);
            }
        } 
        
        public JsonResult get_student_question()
        {
            students_question sq_obj = new students_question();
            List<students_question> sqs = new List<students_question>();
            sq_obj.question_no = Request["question-no"];
            // Same two-step lookup as get_comments: a query decides existence, then an in-memory
            // scan of the whole table collects the matches in the order the table is returned.
            sq_obj = see.students_question.Where(x => x.question_no.Equals(sq_obj.question_no)).FirstOrDefault();
            if (sq_obj != null)
            {
                foreach (students_question obj in see.students_question.ToList())
                {
                    if (sq_obj.question_no.Equals(obj.question_no))
                    {
                        sqs.Add(obj);
                    }
                }
                return Json(sqs, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var em = new { result = "null" };
                return Json(em, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Disposes the shared context before the base controller. MVC calls this once the request
        /// is done.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            see.Dispose();
            base.Dispose(disposing);
        }
    }
    
}
