<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="WebForm1.aspx.cs" Inherits="LorveRia.WebForm1" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>WebForm1</title>
</head>
<body>
    <form id="form1" runat="server">
    </form>
</body>
</html>
