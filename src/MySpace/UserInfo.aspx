<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserInfo.aspx.cs" Inherits="demo1.MySpace.UserInfo" %>
<html>
<head><title>用户信息</title></head>
<body>
	用户名：<%= Session["UserName"] %><br />
	空间容量：<%= Session["UserSpaceCapacity"] %> 字节
</body>
</html>
