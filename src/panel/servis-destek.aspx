<%@ Page Title="Yazılım Destek" Language="C#" MasterPageFile="~/panel/panel.Master" AutoEventWireup="true" CodeBehind="servis-destek.aspx.cs" Inherits="LorveRia.panel.servis_destek" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div>
        <a id="desteklist" runat="server" href="/panel/vldestek">Destekler</a>
        <a id="Destekekleme" runat="server" href="/panel/destek-olustur" visible="false">Destek Oluştur</a>
        <a id="Taleplist" runat="server" href="/panel/vltalep">Talepler</a>
        <a id="Talepekleme" runat="server" href="/panel/talep-olustur" visible="false">Talep Oluştur</a>
    </div>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="DestekListesiDIV" runat="server" visible="false">
        <asp:Repeater ID="DestekListele" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server" class="destek-satir">
                    <asp:Label ID="DestekId" runat="server" Text='<%# Eval("vldestek") %>'></asp:Label>
                    <%# Eval("vldestek_baslik") %> | <%# Eval("vldestek_aciklama") %> | <%# Eval("vldestek_tarihi") %>
                    <asp:Label ID="DestekDurumu" runat="server"></asp:Label>
                    <a href='destek-olustur?destek_edit=<%# Eval("vldestek") %>'>Düzenle</a>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='vldestek?aktif=tamam&amp;destek_id=<%# Eval("vldestek") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='vldestek?pasif=tamam&amp;destek_id=<%# Eval("vldestek") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="DestekSilme" runat="server"><a href='vldestek?silme=tamam&amp;destek_sil=<%# Eval("vldestek") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="TalepListesiDIV" runat="server" visible="false">
        <asp:Repeater ID="TalepListele" runat="server">
            <ItemTemplate>
                <div id="TableKontrol" runat="server" class="talep-satir">
                    <asp:Label ID="TalepId" runat="server" Text='<%# Eval("vltalep_id") %>'></asp:Label>
                    <%# Eval("vltalep_baslik") %> | <%# Eval("vltalep_aciklama") %> | <%# Eval("vltalep_tarihi") %>
                    <asp:Label ID="TalepYapildimi" runat="server"></asp:Label>
                    <asp:Label ID="TalepDurumu" runat="server"></asp:Label>
                    <asp:Label ID="Gorev" runat="server" Visible="false"></asp:Label>
                    <span id="yapılınca" runat="server"><a href='talep-olustur?talep_edit=<%# Eval("vltalep_id") %>'>Düzenle</a></span>
                    <asp:Label ID="aktif" runat="server" Visible="false"><a href='vltalep?aktif=tamam&amp;talep_id=<%# Eval("vltalep_id") %>'>Aktif Yap</a></asp:Label>
                    <asp:Label ID="pasif" runat="server" Visible="false"><a href='vltalep?pasif=tamam&amp;talep_id=<%# Eval("vltalep_id") %>'>Pasif Yap</a></asp:Label>
                    <asp:Label ID="TalepSilme" runat="server"><a href='vltalep?silme=tamam&amp;talep_sil=<%# Eval("vltalep_id") %>'>Sil</a></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="DestekOlustur" runat="server" visible="false">
        <asp:TextBox ID="DestekBasligi" runat="server"></asp:TextBox>
        <textarea id="DestekAciklamasi" runat="server"></textarea>
        <button id="DestekEkle" runat="server" onserverclick="DestekEkle_ServerClick">Destek Ekle</button>
        <button id="DestekGuncelle" runat="server" onserverclick="DestekGuncelle_ServerClick">Destek Güncelle</button>
    </div>

    <div id="TalepOlustur" runat="server" visible="false">
        <asp:TextBox ID="TalepBasligi" runat="server"></asp:TextBox>
        <textarea id="TalepIcerigi" runat="server"></textarea>
        <button id="talepolusturma" runat="server" onserverclick="talepolusturma_ServerClick">Talep Oluştur</button>
        <button id="talepguncelleme" runat="server" onserverclick="talepguncelleme_ServerClick">Talep Güncelle</button>
    </div>
</asp:Content>
