<%@ Page Title="Anasayfa" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="default.aspx.cs" Inherits="LorveRia._default" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="slider">
        <asp:Repeater ID="SlideRepet" runat="server">
            <ItemTemplate>
                <img src="<%# Eval("slide_resim") %>" alt="" />
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <button id="urunlersayfasi" runat="server" onserverclick="urunlersayfasi_ServerClick">Ürünlerimiz</button>
    <button id="yetkiliservislerimiz" runat="server" onserverclick="yetkiliservislerimiz_ServerClick">Yetkili Servislerimiz</button>
</asp:Content>
