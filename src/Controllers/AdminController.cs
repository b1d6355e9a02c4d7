/*
 * Checks a submitted name and password against the admins table and answers with JSON whose result
 * flag says whether a matching row exists. The lookup uses one database context per controller
 * instance, which is released when the framework disposes the controller.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Student_evaluation.Models;
namespace Student_evaluation.Controllers
{
    public class AdminController : Controller
    {
        //
        // GET: /Admin/

        private studentEvaluationEntities see = new studentEvaluationEntities();
        public ActionResult Index()
        {
            return View();
        }
        public JsonResult admin_login()
        {
            string name = Request["name"];
            string password = Request["password"];
            // A row must match both fields. FirstOrDefault yields null when no row matches, and
            // only whether a row was found is returned, never the row itself.
            admin admin = see.admins.Where(x => x.name.Equals(name) && x.password.Equals(password)).FirstOrDefault();
            if (admin != null)
            {
                var admn = new { result = true};
                return Json(admn, JsonRequestBehavior.AllowGet);
            }
            else
            {
                var admn = new { result = false};
                return Json(admn, JsonRequestBehavior.AllowGet);
            }
        }

        protected override void Dispose(bool disposing)
        {
            see.Dispose();
            base.Dispose(disposing);
        }
    }
}
