<%@ Page ValidateRequest="false" Title="Referanslar" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="referanslar.aspx.cs" Inherits="LorveRia.panel.referanslar" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a id="ReferansListeDiv" runat="server" href="/panel/referanslar">Referans Listesi</a>
    <a id="ReferansEkleDiv" runat="server" href="/panel/referans-ekle">Referans Ekle</a>
    <asp:Label ID="Uyari" runat="server"></asp:Label>
    <div id="Referans_Liste" runat="server" visible="false">
        <asp:Repeater ID="ReferansListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="ReferansId" runat="server" Text='<%# Eval("referans_id") %>'></asp:Label>
                    <img src='<%# Eval("referans_resim") %>' alt="" />
                    <%# Eval("referans_baslik") %> | <%# Eval("referans_konusu") %>
                    <asp:Label ID="ReferansDurumu" runat="server"></asp:Label>
                    <a href='referans-ekle?referans_edit=<%# Eval("referans_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='referanslar?aktif=tamam&amp;referans_id=<%# Eval("referans_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='referanslar?pasif=tamam&amp;referans_id=<%# Eval("referans_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="ReferansSilme" runat="server"><a href='referanslar?silme=tamam&amp;referans_sil=<%# Eval("referans_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="Referans_Icerik" runat="server" visible="false">
        <div id="ReferansResimDIV" runat="server"></div>
        <p>Resim <asp:FileUpload ID="ReferansResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="ReferansDurum" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Konu <asp:TextBox ID="ReferansKonu" runat="server"></asp:TextBox></p>
        <p>Başlık <asp:TextBox ID="ReferansBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="ReferansIcerik" runat="server"></textarea></p>
        <button id="ReferansEkle" runat="server" onserverclick="ReferansEkle_ServerClick">Ekle</button>
        <button id="ReferansGuncelle" runat="server" visible="false" onserverclick="ReferansGuncelle_ServerClick">Güncelle</button>
    </div>
</asp:Content>
