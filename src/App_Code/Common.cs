using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
namespace EvreTix.Common
{
    public class DataConverter
    {
        /// <summary>
        /// Reads a number from a query string, a text box or a data cell; text that is no number gives 0.
        /// </summary>
        public static int CLng(object value)
        {
            int result;
            int.TryParse(Convert.ToString(value), out result);
            return result;
        }
    }
    public class function
    {
        /// <summary>
        /// Hook for the access rules of a page; none is set.
        /// </summary>
        public static void AccessRulo()
        {
        }
        public static void SetPageNoCache()
        {
            HttpContext.Current.Response.Cache.SetCacheability(HttpCacheability.NoCache);
        }
    }
    public class Call
    {
        /// <summary>
        /// Fills the breadcrumb of the master page with the given &lt;li&gt; items.
        /// </summary>
        public static void SetBreadCrumb(MasterPage master, string items)
        {
            ((Literal)master.FindControl("BreadCrumb")).Text = items;
        }
    }
}
