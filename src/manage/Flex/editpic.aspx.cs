/*
 * A pop-up that saves two background image paths for a template and refreshes its opener. Every
 * request first runs the access, no-cache and login checks. Button2 stores a picture record keyed
 * by the editid and id query values. It then writes a script that points the opener's frame
 * registered under editid at the first image, and closes the window. EBtnSubmit only closes the
 * window.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
public partial class manage_Flex_editpic : CustomerPageAction
{
    B_MuTemp tll = new B_MuTemp();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        function.SetPageNoCache();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        int ID = DataConverter.CLng(Request.QueryString["id"]);
        M_MuTemp issell = tll.GetSelect(ID);
        Response.Write("<script>window.close();</script>");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        int ID = DataConverter.CLng(Request.QueryString["id"]);
        string editid = Request.QueryString["editid"];
        M_MuTemp issell = tll.GetSelect(ID);
        B_MuPic bpa = new B_MuPic();
        M_MuPic mupa = new M_MuPic();
        mupa.p_pic1 = Mu_BackImg1.Text;
        mupa.p_pic2 = Mu_BackImg2.Text;
        mupa.p_picid = editid;
        mupa.p_tempid = ID;
        mupa.p_addtime = DateTime.Now;
        bpa.GetInsert(mupa);
        // JavaScriptStringEncode escapes both values inside the single-quoted script strings; the
        // image path is prefixed with "../../".
        Response.Write("<script>opener.mapIframe['" + HttpUtility.JavaScriptStringEncode(editid) + "'].src='../../" + HttpUtility.JavaScriptStringEncode(Mu_BackImg1.Text) + "';window.close();</script>");
    }
}
