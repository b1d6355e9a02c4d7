/*
 * Registers HandleErrorAttribute for every MVC action, so unhandled exceptions pass through its
 * error handling.
 */
using System.Web;
using System.Web.Mvc;

namespace Student_evaluation
{
    public class FilterConfig
    {
        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }
    }
}
