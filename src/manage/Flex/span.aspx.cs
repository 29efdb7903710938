/*
 * After the access and login checks, loads the template named by the id query value and shows the
 * second part of its '|'-separated Mu_BackImg.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Components;
using EvreTix.Model;
public partial class manage_Flex_span : CustomerPageAction
{
    B_MuTemp tll = new B_MuTemp();
    protected void Page_Load(object sender, EventArgs e)
    {
        function.AccessRulo();
        B_Admin badmin = new B_Admin();
        badmin.CheckIsLogin();
        if (Request.QueryString["id"] != null)
        {
            int ID = DataConverter.CLng(Request.QueryString["id"]);
            M_MuTemp issell = tll.GetSelect(ID);
            string pic = issell.Mu_BackImg;
            // With "a.jpg|b.jpg", Image1 gets UploadDir plus "b.jpg". A value without '|' leaves
            // the image unset.
            if (pic != "" && pic.IndexOf("|") > -1)
            {
                string[] ppic = pic.Split('|');
                Image1.ImageUrl = SiteConfig.SiteOption.UploadDir + ppic[1];
            }
        }
    }
}
