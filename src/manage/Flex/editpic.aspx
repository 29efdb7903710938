<%@ Page Language="C#" AutoEventWireup="true" CodeFile="editpic.aspx.cs" Inherits="manage_Flex_editpic" %>
<html>
<body>
<form runat="server">
<asp:TextBox ID="Mu_BackImg1" runat="server"/>
<asp:TextBox ID="Mu_BackImg2" runat="server"/>
<asp:Button ID="Button2" runat="server" Text="保存" OnClick="Button2_Click"/>
<asp:Button ID="EBtnSubmit" runat="server" Text="关闭" OnClick="EBtnSubmit_Click"/>
</form>
</body>
</html>
