<%@ Page Language="C#" AutoEventWireup="true" CodeFile="span.aspx.cs" Inherits="manage_Flex_span" %>
<html>
<body>
<asp:Image ID="Image1" runat="server"/>
</body>
</html>
