using System;
using System.Configuration;
using System.Data;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Security;
using Mono.Data.Sqlite;
using EvreTix.Model;
namespace EvreTix.BLL
{
    /// <summary>
    /// Runs SQL on the database of the "Connection" connection string; values go in as @0, @1, ...
    /// </summary>
    public class DBHelper
    {
        public static DataTable Query(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["Connection"].ConnectionString))
            using (SqliteCommand cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@" + i, values[i]);
                DataTable dt = new DataTable();
                new SqliteDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
        /// <summary>
        /// A leading "top N" of the fields, as SQL Server writes it, becomes SQLite's limit.
        /// </summary>
        public static DataTable Select(string table, string where, string fields, string order)
        {
            string limit = "";
            Match top = Regex.Match(fields, @"^\s*top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
            {
                limit = " limit " + top.Groups[1].Value;
                fields = fields.Substring(top.Length);
            }
            return Query("select " + fields + " from " + table + " where " + where + (order != "" ? " order by " + order : "") + limit);
        }
        /// <summary>
        /// The row of the given id as a model; an id with no row gives an empty model.
        /// </summary>
        public static T GetSelect<T>(string table, string key, int id) where T : new()
        {
            T model = new T();
            DataTable dt = Query("select * from " + table + " where " + key + "=@0", id);
            foreach (DataColumn col in dt.Columns)
            {
                var prop = typeof(T).GetProperty(col.ColumnName);
                if (dt.Rows.Count > 0 && prop != null && dt.Rows[0][col] != DBNull.Value)
                    prop.SetValue(model, Convert.ChangeType(dt.Rows[0][col], prop.PropertyType), null);
            }
            return model;
        }
    }
    public class B_MuTemp
    {
        public M_MuTemp GetSelect(int id)
        {
            return DBHelper.GetSelect<M_MuTemp>("ZL_MuTemp", "Mu_ID", id);
        }
        public DataTable Select_Where(string where, string fields, string order)
        {
            return DBHelper.Select("ZL_MuTemp", where, fields, order);
        }
    }
    public class B_MuPage
    {
        public M_MuPage GetSelect(int id)
        {
            return DBHelper.GetSelect<M_MuPage>("ZL_MuPage", "U_PageID", id);
        }
        public DataTable Select_All()
        {
            return DBHelper.Select("ZL_MuPage", "1=1", "*", "");
        }
        public DataTable Select_Where(string where, string fields, string order)
        {
            return DBHelper.Select("ZL_MuPage", where, fields, order);
        }
        public void UpdateByID(M_MuPage page)
        {
            DBHelper.Query("update ZL_MuPage set U_Class=@0,U_Pagenum=@1,U_PageUrl=@2,U_PClass=@3,U_Tid=@4,U_Xml=@5 where U_PageID=@6",
                page.U_Class, page.U_Pagenum, page.U_PageUrl, page.U_PClass, page.U_Tid, page.U_Xml, page.U_PageID);
        }
        /// <summary>
        /// Adds the page and gives its new id.
        /// </summary>
        public int insert(M_MuPage page)
        {
            DataTable dt = DBHelper.Query("insert into ZL_MuPage (U_Class,U_Pagenum,U_PageUrl,U_PClass,U_Tid,U_Xml) values (@0,@1,@2,@3,@4,@5);select last_insert_rowid()",
                page.U_Class, page.U_Pagenum, page.U_PageUrl, page.U_PClass, page.U_Tid, page.U_Xml);
            return Convert.ToInt32(dt.Rows[0][0]);
        }
    }
    public class B_MuProduct
    {
        public DataTable Select_All()
        {
            return DBHelper.Select("ZL_MuProduct", "1=1", "*", "");
        }
    }
    public class B_MuClass
    {
        public DataTable Select_All()
        {
            return DBHelper.Select("ZL_MuClass", "1=1", "*", "");
        }
    }
    public class B_MuPic
    {
        public void GetInsert(M_MuPic pic)
        {
            DBHelper.Query("insert into ZL_MuPic (p_pic1,p_pic2,p_picid,p_tempid,p_addtime) values (@0,@1,@2,@3,@4)",
                pic.p_pic1, pic.p_pic2, pic.p_picid, pic.p_tempid, pic.p_addtime);
        }
    }
    /// <summary>
    /// Stands in for the admin sign-in of the larger program: ASP.NET's forms authentication, set in Web.config.
    /// </summary>
    public class B_Admin
    {
        /// <summary>
        /// Sends a visitor who has not signed in to the login page and ends the response.
        /// </summary>
        public void CheckIsLogin()
        {
            HttpContext context = HttpContext.Current;
            if (!context.Request.IsAuthenticated)
                context.Response.Redirect(FormsAuthentication.LoginUrl + "?ReturnUrl=" + HttpUtility.UrlEncode(context.Request.RawUrl), true);
        }
    }
}
