<%@ Page Title="Servis ve Satıcılar" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="servis-satici.aspx.cs" Inherits="LorveRia.panel.servis_satici" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <a id="ServisSaticiEkleDiv" runat="server" href="/panel/servis-satici-ekle">Servis / Satıcı Ekle</a>
        <a id="ServisSaticiListeDiv" runat="server" href="/panel/servis-ve-satici">Servis ve Satıcı Listesi</a>
        <a id="TipGrupDiv" runat="server" href="/panel/servis-satici-grup-ekle">Yetki Grupları</a>
        <a id="TipEkleDiv" runat="server" href="/panel/servis-satici-tipi-ekle">Tipler</a>
        <a id="MarkaEkleDiv" runat="server" href="/panel/servis-satici-marka-ekle">Markalar</a>
    </div>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="Servis_Satici_Listesi" runat="server" visible="false">
        <h2>Servis ve Satıcılar</h2>
        Firma Ara: <asp:TextBox ID="FirmaAra" runat="server" AutoPostBack="true" OnTextChanged="FirmaAra_TextChanged"></asp:TextBox>
        <asp:Repeater ID="SersatListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="SersatId" runat="server" Text='<%# Eval("sersat_id") %>'></asp:Label>
                    <img src='<%# Eval("sersat_resim") %>' alt="" height="45" />
                    <%# Eval("sersat_adi") %> | <%# Eval("sersat_tip") %> | <%# Eval("sersat_yetkili_durumu") %> | <%# Eval("sersat_marka_adi") %> | <%# Eval("sersat_il") %> / <%# Eval("sersat_ilce") %> | <%# Eval("sersat_telefon") %>
                    <asp:Label ID="SersatDurumu" runat="server"></asp:Label>
                    <a href='/panel/servis-satici-ekle?sersat_id=<%# Eval("sersat_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/servis-ve-satici?pasif=tamam&amp;sersat_id=<%# Eval("sersat_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/servis-ve-satici?aktif=tamam&amp;sersat_id=<%# Eval("sersat_id") %>'>Aktif Yap</a></asp:Label>
                    <a href='/panel/servis-ve-satici?sil=sersatsil&amp;sersat_sil=<%# Eval("sersat_id") %>'>Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <button id="DahaCokUrun" runat="server" onserverclick="DahaCokUrun_ServerClick">Daha Fazla</button>
    </div>

    <div id="Servis_Satici_Ekle" runat="server" visible="false">
        <h2>Servis / Satıcı</h2>
        Yetki: <asp:DropDownList ID="ServisSaticiYetkili" runat="server"></asp:DropDownList>
        Tip: <asp:DropDownList ID="ServisSaticiTip" runat="server"></asp:DropDownList>
        Durum: <asp:DropDownList ID="ServisSaticiDurum" runat="server">
            <asp:ListItem Value="1">Aktif</asp:ListItem>
            <asp:ListItem Value="0">Pasif</asp:ListItem>
        </asp:DropDownList>
        Marka: <asp:DropDownList ID="ServisSaticiMarka" runat="server"></asp:DropDownList>
        <div id="ResimBackground" runat="server">Resim: <asp:FileUpload ID="ServisResimUp" runat="server" /></div>
        Firma Adı: <asp:TextBox ID="ServisAdi" runat="server"></asp:TextBox>
        Telefon: <asp:TextBox ID="ServisTelefon" runat="server"></asp:TextBox>
        İl: <asp:DropDownList ID="ServisSaticiIl" runat="server" AppendDataBoundItems="true" AutoPostBack="true" OnSelectedIndexChanged="ServisSaticiIl_SelectedIndexChanged" OnLoad="ServisSaticiIl_Load">
            <asp:ListItem Value="0">İl Seçiniz</asp:ListItem>
        </asp:DropDownList>
        İlçe: <asp:DropDownList ID="ServisSaticiIlce" runat="server" AppendDataBoundItems="true"></asp:DropDownList>
        Gösterileceği İl: <asp:DropDownList ID="ServisSaticiGosterilecekIl" runat="server"></asp:DropDownList>
        Harita: <asp:TextBox ID="ServisSaticiMaps" runat="server"></asp:TextBox>
        Adres: <textarea id="ServisSaticiAdres" runat="server"></textarea>
        <button id="ServisSaticiEkle" runat="server" onserverclick="ServisSaticiEkle_ServerClick">Ekle</button>
        <button id="ServisSaticiGuncelle" runat="server" visible="false" onserverclick="ServisSaticiGuncelle_ServerClick">Güncelle</button>
    </div>

    <div id="Tip_Ekle" runat="server" visible="false">
        <h2>Tipler</h2>
        <asp:TextBox ID="TipAdi" runat="server"></asp:TextBox>
        <button id="TipEkle" runat="server" onserverclick="TipEkle_ServerClick">Ekle</button>
        <button id="TipGuncelle" runat="server" visible="false" onserverclick="TipGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="TipRepet" runat="server">
            <ItemTemplate>
                <div id="TipListesi" runat="server">
                    <asp:Label ID="TipId" runat="server" Text='<%# Eval("sersat_tip_id") %>'></asp:Label>
                    <%# Eval("sersat_tip_adi") %>
                    <asp:Label ID="TipDurumu" runat="server"></asp:Label>
                    <a href='/panel/servis-satici-tipi-ekle?tip_edit=<%# Eval("sersat_tip_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/servis-satici-tipi-ekle?pasif=tamam&amp;tip_id=<%# Eval("sersat_tip_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/servis-satici-tipi-ekle?aktif=tamam&amp;tip_id=<%# Eval("sersat_tip_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="TipSilme" runat="server"><a href='/panel/servis-satici-tipi-ekle?silme=tamam&amp;tip_sil=<%# Eval("sersat_tip_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Marka_Ekle" runat="server" visible="false">
        <h2>Markalar</h2>
        <asp:TextBox ID="MarkaAdi" runat="server"></asp:TextBox>
        <button id="MarkaEkle" runat="server" onserverclick="MarkaEkle_ServerClick">Ekle</button>
        <button id="MarkaGuncelle" runat="server" visible="false" onserverclick="MarkaGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="MarkaRepet" runat="server">
            <ItemTemplate>
                <div id="MarkaListesi" runat="server">
                    <asp:Label ID="MarkaId" runat="server" Text='<%# Eval("sersat_marka_id") %>'></asp:Label>
                    <%# Eval("sersat_marka_adi") %>
                    <asp:Label ID="MarkaDurumu" runat="server"></asp:Label>
                    <a href='/panel/servis-satici-marka-ekle?marka_edit=<%# Eval("sersat_marka_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/servis-satici-marka-ekle?pasif=tamam&amp;marka_id=<%# Eval("sersat_marka_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/servis-satici-marka-ekle?aktif=tamam&amp;marka_id=<%# Eval("sersat_marka_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="MarkaSilme" runat="server"><a href='/panel/servis-satici-marka-ekle?silme=tamam&amp;marka_sil=<%# Eval("sersat_marka_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Grup_Ekle" runat="server" visible="false">
        <h2>Yetki Grupları</h2>
        <asp:TextBox ID="GrupAdi" runat="server"></asp:TextBox>
        <button id="GrupEkle" runat="server" onserverclick="GrupEkle_ServerClick">Ekle</button>
        <button id="GrupGuncelle" runat="server" visible="false" onserverclick="GrupGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="GrupRepet" runat="server">
            <ItemTemplate>
                <div id="GrupListesi" runat="server">
                    <asp:Label ID="GrupId" runat="server" Text='<%# Eval("sersat_grup_id") %>'></asp:Label>
                    <%# Eval("sersat_grup_adi") %>
                    <asp:Label ID="GrupDurumu" runat="server"></asp:Label>
                    <a href='/panel/servis-satici-grup-ekle?grup_edit=<%# Eval("sersat_grup_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/servis-satici-grup-ekle?pasif=tamam&amp;grup_id=<%# Eval("sersat_grup_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/servis-satici-grup-ekle?aktif=tamam&amp;grup_id=<%# Eval("sersat_grup_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="GrupSilme" runat="server"><a href='/panel/servis-satici-grup-ekle?silme=tamam&amp;grup_sil=<%# Eval("sersat_grup_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
