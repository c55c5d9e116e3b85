<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Logout.aspx.cs" Inherits="demo1.Logout" %>
<html>
<head><title>注销</title></head>
<body>
	<form id="form1" runat="server">正在注销……</form>
</body>
</html>
