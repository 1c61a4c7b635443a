<%@ Page ValidateRequest="false" Title="KVKK" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="yasal.aspx.cs" Inherits="LorveRia.panel.yasal" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a id="YasalDiv" runat="server" href="/panel/yasal">KVKK</a>
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Yasal" runat="server" visible="false">
        <p>Başlık <asp:TextBox ID="KvkkBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="KvkkIcerik" runat="server"></textarea></p>
        <button id="KvkkKaydet" runat="server" onserverclick="KvkkKaydet_ServerClick">Kaydet</button>
    </div>
</asp:Content>
