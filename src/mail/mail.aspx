<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="mail.aspx.cs" Inherits="LorveRia.mail.mail" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Mail</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
