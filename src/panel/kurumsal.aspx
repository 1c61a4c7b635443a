<%@ Page ValidateRequest="false" Title="Kurumsal" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="kurumsal.aspx.cs" Inherits="LorveRia.panel.kurumsal" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <a id="HakkimizdaDiv" runat="server" href="/panel/hakkimizda">Hakkımızda</a>
    <a id="HaierDiv" runat="server" href="/panel/haier">Haier</a>
    <a id="MideaDiv" runat="server" href="/panel/midea">Midea</a>
    <a id="EmptyStart" runat="server" visible="false"></a>
    <a id="TanitimFlimleriDiv" runat="server" href="/panel/tanitim-flimleri">Tanıtım Filmleri</a>
    <a id="VideoEkle" runat="server" visible="false" href="/panel/tanitim-filmi-ekle">Tanıtım Filmi Ekle</a>
    <a id="EmptyEnd" runat="server" visible="false"></a>
    <a id="BelgelerimizDiv" runat="server" href="/panel/belgelerimiz">Belgelerimiz</a>
    <a id="BelgeEkleDiv" runat="server" visible="false" href="/panel/belge-ekle">Belge Ekle</a>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="Hakkimizda" runat="server" visible="false">
        <div id="HakkimizdaResimBG" runat="server"></div>
        <p>Resim <asp:FileUpload ID="HakkimizdaResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="HakkimizdaDurum" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Başlık <asp:TextBox ID="HakkimizdaBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="HakkimizdaIcerik" runat="server"></textarea></p>
        <button id="HakkimizdaKaydet" runat="server" onserverclick="HakkimizdaKaydet_ServerClick">Kaydet</button>
    </div>

    <div id="Haier_Ekle" runat="server" visible="false">
        <div id="HaierPrevImage" runat="server"></div>
        <p>Resim <asp:FileUpload ID="HaierResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="HaierDurum" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Başlık <asp:TextBox ID="HaierBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="HaierIcerik" runat="server"></textarea></p>
        <button id="HaierKaydet" runat="server" onserverclick="HaierKaydet_ServerClick">Kaydet</button>
    </div>

    <div id="Midea_Ekle" runat="server" visible="false">
        <div id="MideaResimBG" runat="server"></div>
        <p>Resim <asp:FileUpload ID="MideaResim" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="MideaDurum" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Başlık <asp:TextBox ID="MideaBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="MideaIcerik" runat="server"></textarea></p>
        <button id="MideaKaydet" runat="server" onserverclick="MideaKaydet_ServerClick">Kaydet</button>
    </div>

    <div id="Tanitim_Flimleri" runat="server" visible="false">
        <asp:Repeater ID="VideoListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="VideoId" runat="server" Text='<%# Eval("video_id") %>'></asp:Label>
                    <img src='<%# Eval("video_resim") %>' alt="" />
                    <%# Eval("video_baslik") %> | <%# Eval("video_konusu") %> | <%# Eval("video_genislik") %>x<%# Eval("video_yukseklik") %>
                    <asp:Label ID="VideoDurumu" runat="server"></asp:Label>
                    <a href='tanitim-filmi-ekle?video_id=<%# Eval("video_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='tanitim-flimleri?aktif=tamam&amp;video_id=<%# Eval("video_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='tanitim-flimleri?pasif=tamam&amp;video_id=<%# Eval("video_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="TurSilme" runat="server"><a href='tanitim-flimleri?silme=tamam&amp;tur_sil=<%# Eval("video_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Tanitim_Filmi_Ekle" runat="server" visible="false">
        <div id="VideoImageBG" runat="server"></div>
        <p>Resim <asp:FileUpload ID="VideoImage" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="VideoDurumu" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Kategori <asp:TextBox ID="VideoKategorisi" runat="server"></asp:TextBox></p>
        <p>Konu <asp:TextBox ID="VideoKonusu" runat="server"></asp:TextBox></p>
        <p>Genişlik
            <%-- VideoGenisliks_Load reads SelectedItem on every page of this file, so the list keeps one
                 item until the add page binds the widths of video_cozunurlukleri over it. --%>
            <asp:DropDownList ID="VideoGenisliks" runat="server" AutoPostBack="true" OnSelectedIndexChanged="VideoGenisliks_SelectedIndexChanged" OnLoad="VideoGenisliks_Load">
                <asp:ListItem Value="0">Genişlik</asp:ListItem>
            </asp:DropDownList>
            <a id="AktifLink" runat="server" visible="false" href="tanitim-filmi-ekle?baglama=tamam">Bağlı</a>
            <a id="PasifLink" runat="server" href="tanitim-filmi-ekle?bagla=tamam">Bağla</a>
            Yükseklik <asp:DropDownList ID="VideoYuksekliks" runat="server"></asp:DropDownList>
        </p>
        <p>Video Linki <asp:TextBox ID="VideoLinki" runat="server"></asp:TextBox></p>
        <p>Başlık <asp:TextBox ID="VideoBaslik" runat="server"></asp:TextBox></p>
        <p>İçerik <textarea id="VideoIcerik" runat="server"></textarea></p>
        <button id="VideoKaydet" runat="server" onserverclick="VideoKaydet_ServerClick">Kaydet</button>
        <button id="VideoGuncelle" runat="server" visible="false" onserverclick="VideoGuncelle_ServerClick">Güncelle</button>
    </div>

    <div id="Belgelerimiz" runat="server" visible="false">
        <asp:Repeater ID="BelgeListele" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="BelgeId" runat="server" Text='<%# Eval("belge_id") %>'></asp:Label>
                    <img src='<%# Eval("belge_resim") %>' alt="" />
                    <%# Eval("belge_adi") %> | <%# Eval("belge_verilme_nedeni") %> | <%# Eval("belge_tarihi") %>
                    <asp:Label ID="BelgeDurumu" runat="server"></asp:Label>
                    <a href='belge-ekle?belge_id=<%# Eval("belge_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='belgelerimiz?aktif=tamam&amp;belge_id=<%# Eval("belge_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='belgelerimiz?pasif=tamam&amp;belge_id=<%# Eval("belge_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="BelgeSilme" runat="server"><a href='belgelerimiz?silme=tamam&amp;belge_sil=<%# Eval("belge_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Belge_Ekle" runat="server" visible="false">
        <div id="BelgeImageBG" runat="server"></div>
        <p>Resim <asp:FileUpload ID="BelgeImage" runat="server" /></p>
        <p>Durum
            <asp:DropDownList ID="BelgeDurumu" runat="server">
                <asp:ListItem Value="1">Aktif</asp:ListItem>
                <asp:ListItem Value="0">Pasif</asp:ListItem>
            </asp:DropDownList>
        </p>
        <p>Verilme Nedeni <asp:TextBox ID="BelgeVerilme" runat="server"></asp:TextBox></p>
        <p>Tarih <asp:TextBox ID="BelgeTarihi" runat="server"></asp:TextBox></p>
        <p>Belge Adı <asp:TextBox ID="BelgeAdi" runat="server"></asp:TextBox></p>
        <p>Açıklama <textarea id="BelgeIcerik" runat="server"></textarea></p>
        <button id="BelgeKaydet" runat="server" onserverclick="BelgeKaydet_ServerClick">Kaydet</button>
        <button id="BelgeGuncelle" runat="server" visible="false" onserverclick="BelgeGuncelle_ServerClick">Güncelle</button>
    </div>
</asp:Content>
