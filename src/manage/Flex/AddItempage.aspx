<%@ Page Language="C#" MasterPageFile="~/manage/Site.master" AutoEventWireup="true" CodeFile="AddItempage.aspx.cs" Inherits="manage_Flex_AddItempage" %>
<asp:Content ContentPlaceHolderID="Content" runat="server">
<asp:DropDownList ID="U_Tid" runat="server" AutoPostBack="true" OnSelectedIndexChanged="U_Tid_SelectedIndexChanged"/>
<asp:DropDownList ID="U_Class" runat="server"/>
<asp:DropDownList ID="U_PClass" runat="server" OnSelectedIndexChanged="U_PClass_SelectedIndexChanged"/>
<asp:TextBox ID="U_Pagenum" runat="server"/>
<asp:TextBox ID="U_PageUrl" runat="server"/>
<asp:TextBox ID="U_PageUrl2" runat="server"/>
<asp:HiddenField ID="pageid_Hid" runat="server"/>
<asp:Button ID="EBtnSubmit" runat="server" Text="保存" OnClick="EBtnSubmit_Click"/>
</asp:Content>
