<%@ Page ValidateRequest="false" Title="Destek" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="destek.aspx.cs" Inherits="LorveRia.panel.destek" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <a id="DestekMenuDiv" runat="server" href="/panel/destek-menusu">Destek Menüsü</a>
        <a id="DestekİcerikListesiDiv" runat="server" href="/panel/destek">Destek İçerikleri</a>
        <a id="DestekEkleDiv" runat="server" href="/panel/destek-icerigi-ekle">İçerik Ekle</a>
        <a id="sssListeDiv" runat="server" href="/panel/sss-listesi">SSS Listesi</a>
        <a id="sssEkleDiv" runat="server" href="/panel/sss-ekle" visible="false">SSS Ekle</a>
    </div>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="Icerik_Listesi" runat="server" visible="false">
        <asp:Repeater ID="IcerikListesi" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server" class="destek-satir">
                    <asp:Label ID="DestekId" runat="server" Text='<%# Eval("destek_id") %>'></asp:Label>
                    <img src='<%# Eval("destek_resmi") %>' alt="" />
                    <%# Eval("destek_adi") %> | <%# Eval("destek_linki_adi") %> | <%# Eval("destek_konusu") %>
                    <asp:Label ID="DestekDurumu" runat="server"></asp:Label>
                    <a href='destek?destek_edit=<%# Eval("destek_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='destek?aktif=tamam&amp;destek_id=<%# Eval("destek_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='destek?pasif=tamam&amp;destek_id=<%# Eval("destek_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="DestekSilme" runat="server"><a href='destek?silme=tamam&amp;destek_sil=<%# Eval("destek_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="DestekMenusu" runat="server" visible="false">
        <asp:TextBox ID="MenuAdi" runat="server"></asp:TextBox>
        <button id="MenuEkle" runat="server" onserverclick="MenuEkle_ServerClick">Menü Ekle</button>
        <button id="MenuGuncelle" runat="server" onserverclick="MenuGuncelle_ServerClick" visible="false">Menü Güncelle</button>
        <a id="cokluislem" runat="server" href="#cokluislem">Çoklu İşlem</a>
        <button id="CokluSil" runat="server" onserverclick="CokluSil_ServerClick">Seçilenleri Sil</button>
        <asp:Repeater ID="MenuRepet" runat="server">
            <ItemTemplate>
                <div id="MenuListesi" runat="server" class="menu-satir">
                    <asp:CheckBox ID="SilmeCokluSecim" runat="server" />
                    <asp:Label ID="MenuID" runat="server" Text='<%# Eval("menu_id") %>'></asp:Label>
                    <%# Eval("menu_adi") %> | <%# Eval("menu_kodu") %> | <%# Eval("menu_linki") %>
                    <asp:Label ID="MenuDurumu" runat="server"></asp:Label>
                    <a href='destek-menusu?menu_edit=<%# Eval("menu_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='destek-menusu?aktif=tamam&amp;menu_id=<%# Eval("menu_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='destek-menusu?pasif=tamam&amp;menu_id=<%# Eval("menu_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="MenuSilme" runat="server"><a href='destek-menusu?silme=tamam&amp;menu_sil=<%# Eval("menu_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="Destek_Ekleme" runat="server" visible="false">
        <div id="IcerikRerimBG" runat="server"></div>
        <asp:FileUpload ID="IcerikRerim" runat="server" />
        <asp:DropDownList ID="IcerikMenusKategorisi" runat="server"></asp:DropDownList>
        <asp:DropDownList ID="IcerikDurumu" runat="server">
            <asp:ListItem Value="1">Aktif</asp:ListItem>
            <asp:ListItem Value="0">Pasif</asp:ListItem>
        </asp:DropDownList>
        <asp:TextBox ID="IcerikKonusu" runat="server"></asp:TextBox>
        <asp:TextBox ID="IcerikAdi" runat="server"></asp:TextBox>
        <textarea id="IcerikAciklamasi" runat="server"></textarea>
        <button id="IcerikEkle" runat="server" onserverclick="IcerikEkle_ServerClick">İçerik Ekle</button>
        <button id="IcerikGuncelle" runat="server" onserverclick="IcerikGuncelle_ServerClick" visible="false">İçerik Güncelle</button>
    </div>

    <div id="ssslistesi" runat="server" visible="false">
        <asp:Repeater ID="sslisteleri" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server" class="sss-satir">
                    <asp:Label ID="sssid" runat="server" Text='<%# Eval("sss_id") %>'></asp:Label>
                    <%# Eval("ss_sirasi") %>. <%# Eval("sss_adi") %> | <%# Eval("sss_icerik") %>
                    <asp:Label ID="sssdurumu" runat="server"></asp:Label>
                    <a href='sss-ekle?sss_edit=<%# Eval("sss_id") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='sss-listesi?aktif=tamam&amp;sss_id=<%# Eval("sss_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='sss-listesi?pasif=tamam&amp;sss_id=<%# Eval("sss_id") %>'>Pasif Yap</a></asp:Label>
                    <a href='sss-listesi?silme=tamam&amp;sss_sil=<%# Eval("sss_id") %>'>Sil</a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="sssekle" runat="server" visible="false">
        <asp:DropDownList ID="sssdurumu" runat="server">
            <asp:ListItem Value="1">Aktif</asp:ListItem>
            <asp:ListItem Value="0">Pasif</asp:ListItem>
        </asp:DropDownList>
        <asp:TextBox ID="SssSirasi" runat="server" AutoPostBack="true" OnTextChanged="SssSirasi_TextChanged"></asp:TextBox>
        <asp:TextBox ID="sssbaslik" runat="server"></asp:TextBox>
        <textarea id="sssicerik" runat="server"></textarea>
        <button id="ssseklebutton" runat="server" onserverclick="ssseklebutton_ServerClick">SSS Ekle</button>
        <button id="sssguncellebutton" runat="server" onserverclick="sssguncellebutton_ServerClick" visible="false">SSS Güncelle</button>
    </div>
</asp:Content>
