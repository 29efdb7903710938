/*
 * Edits or creates a page record linked to a template (Mu_ID), a product (p_ID) and a class
 * (cl_ID). On first load it fills three drop-downs, preselects product and class from the template
 * named by the ID query value, and then either suggests the next page number or, when editid is
 * given, loads that record. Submit builds a record from the form and updates it when the hidden
 * field holds an id, otherwise inserts it. Both paths then redirect to AddModelxml.aspx with the
 * page id. Picking a template copies its class and product into the other two lists.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.Common;
using EvreTix.BLL;
using EvreTix.Model;
public partial class manage_Flex_AddItempage : CustomerPageAction
{
    B_MuPage pll = new EvreTix.BLL.B_MuPage();
    B_MuTemp tll = new B_MuTemp();
    B_MuProduct pro = new B_MuProduct();
    B_MuClass cll = new B_MuClass();
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            Call.SetBreadCrumb(Master, "<li><a href='" + CustomerPageAction.customPath2 + "I/Main.aspx'>工作台</a></li>" +
                                 "<li><a href='ProductManage.aspx'>商城管理</a></li> " +
                                 "<li>礼品管理<a href='AddTemplate.aspx'>[添加礼品]</a></li>");
            int ID = DataConverter.CLng(Request.QueryString["ID"]);
            int id = EvreTix.Common.DataConverter.CLng(Request.QueryString["editid"]);
            M_MuTemp issell = tll.GetSelect(ID);
            //读取产品
            DataTable proinfo = pro.Select_All();
            // Binding a DataTable uses its DefaultView, so this sort sets the list order: products
            // by p_num, highest first.
            proinfo.DefaultView.Sort = "p_num desc";
            U_PClass.DataSource = proinfo;
            U_PClass.DataValueField = "p_ID";
            U_PClass.DataTextField = "p_Name";
            U_PClass.DataBind();
            // The value must match a bound p_ID; the SelectedValue setter throws if no item has
            // that value.
            U_PClass.SelectedValue = issell.Mu_PClass.ToString();//选中产品
            //读取分类
            DataTable classinfo = cll.Select_All();
            classinfo.DefaultView.Sort = "cl_Num desc";
            U_Class.DataSource = classinfo;
            U_Class.DataValueField = "cl_ID";
            U_Class.DataTextField = "cl_Name";
            U_Class.DataBind();
            U_Class.SelectedValue = issell.Mu_Class.ToString();
            // Set before U_Tid is bound; the list keeps this value and applies it when DataBind
            // runs below.
            if (ID > 0) { U_Tid.SelectedValue = ID.ToString(); }
            //绑定模型
            DataTable minfo = tll.Select_Where("Mu_PClass in (select p_ID from ZL_MuProduct where p_DoublePage>1 and p_Type=1)", "*", "");
            minfo.DefaultView.Sort = "Mu_Num asc";
            U_Tid.DataSource = minfo;
            U_Tid.DataValueField = "Mu_ID";
            U_Tid.DataTextField = "Mu_Title";
            U_Tid.DataBind();
            // Placeholders with an empty value go in after DataBind, because binding clears the
            // list's items.
            U_Tid.Items.Insert(0, new ListItem("选择礼品", ""));
            U_Class.Items.Insert(0, new ListItem("选择分类", ""));
            U_PClass.Items.Insert(0, new ListItem("选择产品", ""));
            //选择序号
            if (id == 0)
            {
                if (pll.Select_All().Rows.Count > 0)
                {
                    // Takes the highest U_Pagenum and suggests the next one: with a highest value
                    // of 7, the box shows 8. An empty table gives "0" instead.
                    DataTable numinfo = pll.Select_Where("1=1", "top 1 U_Pagenum", "U_Pagenum desc");
                    U_Pagenum.Text = (DataConverter.CLng(numinfo.Rows[0][0]) + 1).ToString();
                }
                else
                {
                    U_Pagenum.Text = "0";
                }
                // New pages stop here, so the hidden id stays empty and submit inserts.
                return;
            }
            //编辑页面
            M_MuPage page = pll.GetSelect(id);
            int u_class = page.U_Class;
            int u_pagenum = page.U_Pagenum;
            string u_pageurl = page.U_PageUrl;
            int u_pclass = page.U_PClass;
            int u_tid = page.U_Tid;
            // U_PageUrl stores two images as "first|second"; a value without '|' leaves only one
            // part, and the second box empty.
            string[] u_pageurls = u_pageurl.Split('|');
            U_Class.SelectedValue = u_class.ToString();
            U_Pagenum.Text = u_pagenum.ToString();
            U_PageUrl.Text = u_pageurls[0];
            U_PageUrl2.Text = u_pageurls.Length > 1 ? u_pageurls[1] : "";
            U_PClass.SelectedValue = u_pclass.ToString();
            U_Tid.SelectedValue = u_tid.ToString();
            // The id goes into a hidden field that is posted back under its own name and decides update
            // versus insert.
            pageid_Hid.Value = id.ToString();
        }
    }
    protected void EBtnSubmit_Click(object sender, EventArgs e)
    {
        M_MuPage ml = new M_MuPage();
        ml.U_PClass = DataConverter.CLng(U_PClass.Text);
        ml.U_Class = DataConverter.CLng(U_Class.Text);
        ml.U_Pagenum = DataConverter.CLng(U_Pagenum.Text);
        // The '|' is written even when the second box is empty, e.g. "a.jpg|"; Page_Load then
        // splits this back into "a.jpg" and "".
        ml.U_PageUrl = U_PageUrl.Text + "|" + U_PageUrl2.Text;
        ml.U_Tid = DataConverter.CLng(U_Tid.SelectedValue);
        string pageid = "";
        // The hidden field is read from the raw form by its UniqueID. When it is missing, pageid
        // stays "" and the record is inserted.
        if (Request.Form[pageid_Hid.UniqueID] != null)
        {
            pageid = Request.Form[pageid_Hid.UniqueID];
        }
        if (pageid != "")
        {
            M_MuPage pl = pll.GetSelect(EvreTix.Common.DataConverter.CLng(pageid));
            // U_Xml has no form field, so it is copied from the stored record to keep the update
            // from losing it.
            ml.U_Xml = pl.U_Xml;
            ml.U_PageID = DataConverter.CLng(pageid);
            pll.UpdateByID(ml);
            Response.Redirect("AddModelxml.aspx?id=" + pageid);
        }
        else
        {
            // insert returns the new page id, which the redirect needs to open the XML step.
            int id = pll.insert(ml);
            Response.Redirect("AddModelxml.aspx?id=" + id.ToString());
        }
    }
    protected void U_Tid_SelectedIndexChanged(object sender, EventArgs e)
    {
        int tempid = EvreTix.Common.DataConverter.CLng(U_Tid.SelectedValue);
        // Ids of 0 or less, including the placeholder's, leave the class and product lists
        // unchanged.
        if (tempid > 0)
        {
            M_MuTemp issell = tll.GetSelect(tempid);
            U_Class.SelectedValue = issell.Mu_Class.ToString();
            U_PClass.SelectedValue = issell.Mu_PClass.ToString();
        }
    }
    protected void U_PClass_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
