<%-- Stands in for the admin sign-in of the larger program: the account in Web.config's credentials. --%>
<%@ Page Language="C#" %>
<script runat="server">
void Login_Click(object sender, EventArgs e)
{
    if (FormsAuthentication.Authenticate(UserName.Text, Password.Text))
        FormsAuthentication.RedirectFromLoginPage(UserName.Text, false);
    else
        Message.Text = "Wrong user name or password.";
}
</script>
<html>
<body>
<form runat="server">
<asp:TextBox ID="UserName" runat="server"/>
<asp:TextBox ID="Password" runat="server" TextMode="Password"/>
<asp:Button ID="Login" runat="server" Text="Sign in" OnClick="Login_Click"/>
<asp:Label ID="Message" runat="server"/>
</form>
</body>
</html>
