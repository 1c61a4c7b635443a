<%@ Page ValidateRequest="false" Title="İletişim" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="iletisim.aspx.cs" Inherits="LorveRia.panel.bize_ulasin" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Iletisim" runat="server" visible="false">
        <asp:Repeater ID="IletisimFirmalar" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="FirmaId" runat="server" Text='<%# Eval("firma_id") %>'></asp:Label>
                    <img src='<%# Eval("firma_resim") %>' alt="" />
                    <%# Eval("firma_adi") %> | <%# Eval("firma_tel_01") %> | <%# Eval("firma_adresi") %>
                    <a href='iletisim?firma_edit=<%# Eval("firma_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='iletisim?aktif=tamam&amp;firma_id=<%# Eval("firma_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='iletisim?pasif=tamam&amp;firma_id=<%# Eval("firma_id") %>'>Pasif Yap</a></asp:Label>
                    <a href='iletisim?silme=tamam&amp;firma_sil=<%# Eval("firma_id") %>'>Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <div id="IletisimResimBG" runat="server"></div>
        <p>Resim <asp:FileUpload ID="IletisimResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="FirmaDurumu" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Firma Adı <asp:TextBox ID="FirmaAdi" runat="server"></asp:TextBox></p>
        <p>Adres <textarea id="FirmaAdres" runat="server"></textarea></p>
        <p>Telefon 1 <asp:TextBox ID="FirmaTel1" runat="server"></asp:TextBox></p>
        <p>Telefon 2 <asp:TextBox ID="FirmaTel2" runat="server"></asp:TextBox></p>
        <p>Telefon 3 <asp:TextBox ID="FirmaTel3" runat="server"></asp:TextBox></p>
        <p>Faks <asp:TextBox ID="FirmaFax" runat="server"></asp:TextBox></p>
        <p>Google Maps <asp:TextBox ID="FirmaHarita" runat="server"></asp:TextBox></p>
        <button id="FirmaKayedet" runat="server" onserverclick="FirmaKayedet_ServerClick">Kaydet</button>
        <button id="FirmaGuncelle" runat="server" visible="false" onserverclick="FirmaGuncelle_ServerClick">Güncelle</button>
    </div>
</asp:Content>
