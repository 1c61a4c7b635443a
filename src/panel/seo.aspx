<%@ Page Title="SEO" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="seo.aspx.cs" Inherits="LorveRia.panel.seo" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Seo_Duzenle" runat="server" visible="false">
        <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
        <asp:UpdatePanel ID="UpdatePanel1" runat="server">
            <ContentTemplate>
                <p>Sayfa
                    <asp:DropDownList ID="SayfaSec" runat="server" AutoPostBack="true" OnSelectedIndexChanged="SayfaSec_SelectedIndexChanged">
                        <asp:ListItem Value="0">Sayfa Seçiniz</asp:ListItem>
                        <asp:ListItem Value="1">Anasayfa</asp:ListItem>
                        <asp:ListItem Value="2">Kurumsal</asp:ListItem>
                        <asp:ListItem Value="3">Ürünlerimiz</asp:ListItem>
                        <asp:ListItem Value="4">Servis ve Satıcılar</asp:ListItem>
                        <asp:ListItem Value="5">Haberler</asp:ListItem>
                        <asp:ListItem Value="6">Destek</asp:ListItem>
                        <asp:ListItem Value="7">Bize Ulaşın</asp:ListItem>
                    </asp:DropDownList>
                    <asp:Label ID="SeciliSayfa" runat="server"></asp:Label>
                </p>
            </ContentTemplate>
        </asp:UpdatePanel>
        <p>Durum
            <asp:DropDownList ID="SeoDurumu" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Başlık <asp:TextBox ID="SeoBasligi" runat="server"></asp:TextBox></p>
        <p>Açıklama <textarea id="SeoAciklamasi" runat="server"></textarea></p>
        <p>Anahtar Kelimeler <asp:TextBox ID="SeoKey" runat="server"></asp:TextBox></p>
        <button id="SeoKaydet" runat="server" onserverclick="SeoKaydet_ServerClick">Kaydet</button>
        <button id="SeoGuncelle" runat="server" visible="false" onserverclick="SeoGuncelle_ServerClick">Güncelle</button>
    </div>
</asp:Content>
