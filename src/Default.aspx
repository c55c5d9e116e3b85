<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="demo1._Default" %>
<html>
<head><title>登录</title></head>
<body>
	<form id="form1" runat="server">
		用户名：<asp:TextBox ID="txtUserName" runat="server" /><br />
		密码：<asp:TextBox ID="txtPassword" runat="server" TextMode="Password" /><br />
		<asp:Button ID="btnLogin" runat="server" Text="登录" OnClick="btnLogin_Click" />
		<asp:Label ID="lblResult" runat="server" />
	</form>
</body>
</html>
