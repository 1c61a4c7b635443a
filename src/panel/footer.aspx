<%@ Page ValidateRequest="false" Title="Footer" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="footer.aspx.cs" Inherits="LorveRia.panel.footer" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Footer" runat="server" visible="false">
        <h1>Footer</h1>
        <p>1. Başlık <asp:TextBox ID="FooterBaslik1" runat="server"></asp:TextBox></p>
        <p>1. İçerik <textarea id="FooterIcerik1" runat="server"></textarea></p>
        <p>2. Başlık <asp:TextBox ID="FooterBaslik2" runat="server"></asp:TextBox></p>
        <p>2. İçerik <textarea id="FooterIcerik2" runat="server"></textarea></p>
        <p>3. Başlık <asp:TextBox ID="FooterBaslik3" runat="server"></asp:TextBox></p>
        <p>3. İçerik <textarea id="FooterIcerik3" runat="server"></textarea></p>
        <p>4. Başlık <asp:TextBox ID="FooterBaslik4" runat="server"></asp:TextBox></p>
        <p>Facebook <asp:TextBox ID="Facebook" runat="server"></asp:TextBox></p>
        <p>Instagram <asp:TextBox ID="Instagram" runat="server"></asp:TextBox></p>
        <p>Linkedin <asp:TextBox ID="Linkedin" runat="server"></asp:TextBox></p>
        <p>Twitter <asp:TextBox ID="Twitter" runat="server"></asp:TextBox></p>
        <p>Youtube <asp:TextBox ID="Youtube" runat="server"></asp:TextBox></p>
        <button id="HakkimizdaKaydet" runat="server" onserverclick="HakkimizdaKaydet_ServerClick">Kaydet</button>
    </div>
</asp:Content>
