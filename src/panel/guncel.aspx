<%@ Page ValidateRequest="false" Title="Haberler" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="guncel.aspx.cs" Inherits="LorveRia.panel.guncel" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a id="HaberListeDiv" runat="server" href="/panel/guncel">Haber Listesi</a>
    <a id="HaberEkleDiv" runat="server" href="/panel/guncel-ekle">Haber Ekle</a>
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Guncel_Liste" runat="server" visible="false">
        <asp:Repeater ID="HaberListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="HaberId" runat="server" Text='<%# Eval("haber_id") %>'></asp:Label>
                    <img src='<%# Eval("haber_resim") %>' alt="" />
                    <%# Eval("haber_baslik") %> | <%# Eval("haber_konusu") %> | <%# Eval("haber_tarih") %>
                    <asp:Label ID="HaberDurumu" runat="server"></asp:Label>
                    <a href='guncel?guncel_edit=<%# Eval("haber_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='guncel?aktif=tamam&amp;haber_id=<%# Eval("haber_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='guncel?pasif=tamam&amp;haber_id=<%# Eval("haber_id") %>'>Pasif Yap</a></asp:Label>
                    <a href='guncel?silme=tamam&amp;guncel_sil=<%# Eval("haber_id") %>'>Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="Guncel_Icerik" runat="server" visible="false">
        <div id="GuncelResimDIV" runat="server"></div>
        <p>Resim <asp:FileUpload ID="GuncelResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="GuncelDurum" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Konu <asp:TextBox ID="GuncelKonu" runat="server"></asp:TextBox></p>
        <p>Başlık <asp:TextBox ID="GuncelBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="GuncelIcerik" runat="server"></textarea></p>
        <button id="GuncelEkle" runat="server" onserverclick="GuncelEkle_ServerClick">Ekle</button>
        <button id="GuncelGuncelle" runat="server" visible="false" onserverclick="GuncelGuncelle_ServerClick">Güncelle</button>
    </div>
</asp:Content>
