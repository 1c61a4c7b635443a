<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="pdf-read.aspx.cs" Inherits="LorveRia.pdf_read" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Broşür</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:Repeater ID="PdfRepet" runat="server">
            <ItemTemplate>
                <asp:Label ID="pdflink" runat="server" Text='<%# Eval("urun_pdf") %>'></asp:Label>
            </ItemTemplate>
        </asp:Repeater>
    </form>
</body>
</html>
