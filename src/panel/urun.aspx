<%@ Page ValidateRequest="false" Title="Ürünler" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="urun.aspx.cs" Inherits="LorveRia.panel.urun" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <div>
        <a id="UrunEkleDiv" runat="server" href="/panel/urun-ekle">Ürün Ekle</a>
        <a id="UrunListeDiv" runat="server" href="/panel/urun">Ürün Listesi</a>
        <a id="MarkaEkleDiv" runat="server" href="/panel/marka-ekle">Marka</a>
        <a id="GrupEkleDiv" runat="server" href="/panel/grup-ekle">Grup</a>
        <a id="TurEkleDiv" runat="server" href="/panel/tur-ekle">Tür</a>
        <a id="CinsEkleDiv" runat="server" href="/panel/cins-ekle">Cins</a>
        <a id="KapasiteEkleDiv" runat="server" href="/panel/kapasite-ekle">Kapasite</a>
        <a id="TipEkleDiv" runat="server" href="/panel/tip-ekle">Tip</a>
    </div>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="Urun_Listesi" runat="server">
        <h2>Ürün Listesi</h2>
        <asp:Repeater ID="UrunListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server">
                    <asp:Label ID="UrunId" runat="server" Text='<%# Eval("urun_id") %>'></asp:Label>
                    <img src='<%# Eval("urun_resim") %>' alt="" height="45" />
                    <%# Eval("urun_adi") %> | <%# Eval("urun_marka_adi") %> | <%# Eval("urun_grup_adi") %> | <%# Eval("urun_fiyati") %>
                    <asp:Label ID="UrunDurumu" runat="server"></asp:Label>
                    <a href='/panel/urun-ekle?urun_id=<%# Eval("urun_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/urun?pasif=tamam&amp;urun_id=<%# Eval("urun_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/urun?aktif=tamam&amp;urun_id=<%# Eval("urun_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="UrunSilme" runat="server"><a href='/panel/urun?silme=tamam&amp;urun_sil=<%# Eval("urun_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Urun_Ekleme" runat="server" visible="false">
        <h2>Ürün</h2>
        Grup: <asp:DropDownList ID="GrupList" runat="server" AutoPostBack="true" OnSelectedIndexChanged="GrupList_SelectedIndexChanged"></asp:DropDownList>
        <div id="SV_Tur_Liste" runat="server" visible="false">Tür: <asp:DropDownList ID="SVTurList" runat="server"></asp:DropDownList></div>
        <div id="Split_Tip_Liste" runat="server" visible="false">Tip: <asp:DropDownList ID="SplitTipListesi" runat="server"></asp:DropDownList></div>
        <div id="Split_Cins_Liste" runat="server" visible="false">Cins: <asp:DropDownList ID="SplitCinsListesi" runat="server"></asp:DropDownList></div>
        <div id="SV_Kapasite_Liste" runat="server" visible="false">Kapasite: <asp:DropDownList ID="SVKapasiteListesi" runat="server"></asp:DropDownList></div>
        <div id="UrunResimPrev" runat="server">Resim: <asp:FileUpload ID="UrunResmi" runat="server" /></div>
        Ürün Adı: <asp:TextBox ID="UrunAdi" runat="server"></asp:TextBox>
        Ücret: <asp:TextBox ID="UrunUcreti" runat="server"></asp:TextBox>
        Broşür (PDF): <asp:FileUpload ID="brosur" runat="server" />
        <a id="brslibk" runat="server" visible="false">Broşür</a>
        Marka: <asp:DropDownList ID="UrunMarkasi" runat="server"></asp:DropDownList>
        Durum: <asp:DropDownList ID="UrunDurumu" runat="server">
            <asp:ListItem Value="1">Aktif</asp:ListItem>
            <asp:ListItem Value="0">Pasif</asp:ListItem>
        </asp:DropDownList>
        <asp:Repeater ID="SlideUp" runat="server">
            <ItemTemplate>
                <div>Slayt Resmi <%# Container.ItemIndex + 1 %>: <asp:FileUpload ID="SlideResimYukle" runat="server" /></div>
            </ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="SlideResim" runat="server">
            <ItemTemplate>
                <div>
                    <asp:Label ID="UrunSlideId" runat="server" Text='<%# Eval("urun_slide_id") %>'></asp:Label>
                    <img src='<%# Eval("urun_slide_resim") %>' alt="" height="45" />
                    <asp:FileUpload ID="UrunResimGuncelle" runat="server" />
                    <a id="UrunLinkId" runat="server">Resmi Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        Kısa Açıklama: <textarea id="UrunKisaAciklamasi" runat="server"></textarea>
        Açıklama: <textarea id="UrunAciklamasi" runat="server"></textarea>
        Tablo: <textarea id="UrunTablosu" runat="server"></textarea>
        <button id="UrunEkle" runat="server" onserverclick="UrunEkle_ServerClick">Ürün Ekle</button>
        <button id="UrunGuncelle" runat="server" visible="false" onserverclick="UrunGuncelle_ServerClick">Ürün Güncelle</button>
    </div>

    <div id="Marka_Ekleme" runat="server" visible="false">
        <h2>Markalar</h2>
        <asp:TextBox ID="MarkaAdi" runat="server"></asp:TextBox>
        <button id="MarkaEkle" runat="server" onserverclick="MarkaEkle_ServerClick">Ekle</button>
        <button id="MarkaGuncelle" runat="server" visible="false" onserverclick="MarkaGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="MarkaRepet" runat="server">
            <ItemTemplate>
                <div id="MarkaListesi" runat="server">
                    <asp:Label ID="MarkaId" runat="server" Text='<%# Eval("marka_id") %>'></asp:Label>
                    <%# Eval("urun_marka_adi") %>
                    <asp:Label ID="MarkaDurumu" runat="server"></asp:Label>
                    <a href='/panel/marka-ekle?marka_edit=<%# Eval("marka_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/marka-ekle?pasif=tamam&amp;marka_id=<%# Eval("marka_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/marka-ekle?aktif=tamam&amp;marka_id=<%# Eval("marka_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="MarkaSilme" runat="server"><a href='/panel/marka-ekle?silme=tamam&amp;marka_sil=<%# Eval("marka_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Grup_Ekleme" runat="server" visible="false">
        <h2>Gruplar</h2>
        <asp:TextBox ID="GrupAdi" runat="server"></asp:TextBox>
        <button id="GrupEkle" runat="server" onserverclick="GrupEkle_ServerClick">Ekle</button>
        <button id="GrupGuncelle" runat="server" visible="false" onserverclick="GrupGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="GrupRepet" runat="server">
            <ItemTemplate>
                <div id="GrupListesi" runat="server">
                    <asp:Label ID="GrupId" runat="server" Text='<%# Eval("grup_id") %>'></asp:Label>
                    <%# Eval("urun_grup_adi") %>
                    <asp:Label ID="GrupDurumu" runat="server"></asp:Label>
                    <a href='/panel/grup-ekle?grup_edit=<%# Eval("grup_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/grup-ekle?pasif=tamam&amp;grup_id=<%# Eval("grup_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/grup-ekle?aktif=tamam&amp;grup_id=<%# Eval("grup_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="GrupSilme" runat="server"><a href='/panel/grup-ekle?silme=tamam&amp;grup_sil=<%# Eval("grup_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Tur_Ekleme" runat="server" visible="false">
        <h2>Türler</h2>
        <asp:TextBox ID="TurAdi" runat="server"></asp:TextBox>
        <button id="TurAdiEkle" runat="server" onserverclick="TurAdiEkle_ServerClick">Ekle</button>
        <button id="TurGuncelle" runat="server" visible="false" onserverclick="TurGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="TurRepet" runat="server">
            <ItemTemplate>
                <div id="TurListesi" runat="server">
                    <asp:Label ID="TurId" runat="server" Text='<%# Eval("tur_id") %>'></asp:Label>
                    <%# Eval("urun_tur_adi") %>
                    <asp:Label ID="TurDurumu" runat="server"></asp:Label>
                    <a href='/panel/tur-ekle?tur_edit=<%# Eval("tur_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/tur-ekle?pasif=tamam&amp;tur_id=<%# Eval("tur_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/tur-ekle?aktif=tamam&amp;tur_id=<%# Eval("tur_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="TurSilme" runat="server"><a href='/panel/tur-ekle?silme=tamam&amp;tur_sil=<%# Eval("tur_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Cins_Ekleme" runat="server" visible="false">
        <h2>Cinsler</h2>
        <asp:TextBox ID="CinsAdi" runat="server"></asp:TextBox>
        <button id="CinsEkle" runat="server" onserverclick="CinsEkle_ServerClick">Ekle</button>
        <button id="CinsGuncelle" runat="server" visible="false" onserverclick="CinsGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="CinsRepet" runat="server">
            <ItemTemplate>
                <div id="CinsListesi" runat="server">
                    <asp:Label ID="CinsId" runat="server" Text='<%# Eval("cins_id") %>'></asp:Label>
                    <%# Eval("urun_cins_adi") %>
                    <asp:Label ID="CinsDurumu" runat="server"></asp:Label>
                    <a href='/panel/cins-ekle?cins_edit=<%# Eval("cins_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/cins-ekle?pasif=tamam&amp;cins_id=<%# Eval("cins_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/cins-ekle?aktif=tamam&amp;cins_id=<%# Eval("cins_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="CinsSilme" runat="server"><a href='/panel/cins-ekle?silme=tamam&amp;cins_sil=<%# Eval("cins_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Kapasite_Ekleme" runat="server" visible="false">
        <h2>Kapasiteler</h2>
        <asp:TextBox ID="KapasiteAdi" runat="server"></asp:TextBox>
        <asp:DropDownList ID="KapasiteTuru" runat="server">
            <asp:ListItem Value="0">Kapasite Türü Seçiniz</asp:ListItem>
            <asp:ListItem Value="1">HP (VRF)</asp:ListItem>
            <asp:ListItem Value="2">BTU (Split)</asp:ListItem>
        </asp:DropDownList>
        <button id="KapasiteEkle" runat="server" onserverclick="KapasiteEkle_ServerClick">Ekle</button>
        <button id="KapasiteGuncelle" runat="server" visible="false" onserverclick="KapasiteGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="KapasiteRepet" runat="server">
            <ItemTemplate>
                <div id="KapasiteListesi" runat="server">
                    <asp:Label ID="KapasiteId" runat="server" Text='<%# Eval("kapasite_id") %>'></asp:Label>
                    <%# Eval("urun_kapasite_adi") %>
                    <asp:Label ID="KapasiteDurumu" runat="server"></asp:Label>
                    <a href='/panel/kapasite-ekle?kapasite_edit=<%# Eval("kapasite_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/kapasite-ekle?pasif=tamam&amp;kapasite_id=<%# Eval("kapasite_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/kapasite-ekle?aktif=tamam&amp;kapasite_id=<%# Eval("kapasite_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="KapasiteSilme" runat="server"><a href='/panel/kapasite-ekle?silme=tamam&amp;kapasite_sil=<%# Eval("kapasite_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Tip_Ekleme" runat="server" visible="false">
        <h2>Tipler</h2>
        <asp:TextBox ID="TipAdi" runat="server"></asp:TextBox>
        <button id="TipEkle" runat="server" onserverclick="TipEkle_ServerClick">Ekle</button>
        <button id="TipGuncelle" runat="server" visible="false" onserverclick="TipGuncelle_ServerClick">Güncelle</button>
        <asp:Repeater ID="TipRepet" runat="server">
            <ItemTemplate>
                <div id="TipListesi" runat="server">
                    <asp:Label ID="TipId" runat="server" Text='<%# Eval("tip_id") %>'></asp:Label>
                    <%# Eval("urun_tip_adi") %>
                    <asp:Label ID="TipDurumu" runat="server"></asp:Label>
                    <a href='/panel/tip-ekle?tip_edit=<%# Eval("tip_id") %>'>Düzenle</a>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='/panel/tip-ekle?pasif=tamam&amp;tip_id=<%# Eval("tip_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='/panel/tip-ekle?aktif=tamam&amp;tip_id=<%# Eval("tip_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="TipSilme" runat="server"><a href='/panel/tip-ekle?silme=tamam&amp;tip_sil=<%# Eval("tip_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
