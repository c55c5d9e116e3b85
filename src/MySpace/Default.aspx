<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Default.aspx.cs" Inherits="demo1.MySpace.Default" %>
<html>
<head><title>我的网盘</title></head>
<body>
	<a href="UserInfo.aspx">用户信息</a>
	<a href="../Logout.aspx">注销</a>
</body>
</html>
