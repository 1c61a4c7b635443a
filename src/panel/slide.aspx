<%@ Page Title="Slider" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="slide.aspx.cs" Inherits="LorveRia.panel.slide" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Slide_Ekle" runat="server" visible="false">
        <h1>Slider</h1>
        <asp:Repeater ID="SlideResim" runat="server">
            <ItemTemplate>
                <div class="slide">
                    Slide <asp:Label ID="SlideId" runat="server" Text='<%# Eval("slide_id") %>'></asp:Label>
                    <img src='<%# Eval("slide_resim") %>' alt="" />
                    <asp:FileUpload ID="UrunResimGuncelle" runat="server" />
                    <a id="UrunLinkId" runat="server">Resmi Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <button id="SlideKaydet" runat="server" onserverclick="SlideKaydet_ServerClick">Kaydet</button>
    </div>
</asp:Content>
