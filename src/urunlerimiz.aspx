<%@ Page Title="Ürünlerimiz" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="urunlerimiz.aspx.cs" Inherits="LorveRia.urunlerimiz" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:Label ID="MarkaSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="GrupSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="TurSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="TipSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="KapasiteSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="CinsSay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="IdTasi" runat="server" Visible="false"></asp:Label>
    <div id="UrunListesi" runat="server">
        <asp:TextBox ID="UrunAra" runat="server" AutoPostBack="true" OnTextChanged="UrunAra_TextChanged"></asp:TextBox>
        <div id="MarkaDiv" runat="server">
            <h4>Marka</h4>
            <asp:Repeater ID="MarkaRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="MarkaCheck" runat="server" name="MarkaSec" value='<%# Eval("urun_marka_kodu") %>' onserverchange="MarkaCheck_ServerChange" /> <%# Eval("urun_marka_adi") %></label>
                    <asp:Label ID="MarkaKodu" runat="server" Visible="false" Text='<%# Eval("urun_marka_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="GrupDiv" runat="server">
            <h4>Grup</h4>
            <asp:Repeater ID="GrupRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="GrupCheck" runat="server" name="GrupSec" value='<%# Eval("urun_grup_kodu") %>' onserverchange="GrupCheck_ServerChange" /> <%# Eval("urun_grup_adi") %></label>
                    <asp:Label ID="GrupKodu" runat="server" Visible="false" Text='<%# Eval("urun_grup_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="TipDIV" runat="server">
            <h4>Tip</h4>
            <asp:Repeater ID="TipRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="TipCheck" runat="server" name="TipSec" value='<%# Eval("urun_tip_kodu") %>' onserverchange="TipCheck_ServerChange" /> <%# Eval("urun_tip_adi") %></label>
                    <asp:Label ID="TipKodu" runat="server" Visible="false" Text='<%# Eval("urun_tip_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="TurDIV" runat="server">
            <h4>Tür</h4>
            <asp:Repeater ID="TurRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="TurCheck" runat="server" name="TurSec" value='<%# Eval("urun_tur_kodu") %>' onserverchange="TurCheck_ServerChange" /> <%# Eval("urun_tur_adi") %></label>
                    <asp:Label ID="TurKodu" runat="server" Visible="false" Text='<%# Eval("urun_tur_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="CinsDIV" runat="server">
            <h4>Cins</h4>
            <asp:Repeater ID="CinsRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="CinsCheck" runat="server" name="CinsSec" value='<%# Eval("urun_cins_kodu") %>' onserverchange="CinsCheck_ServerChange" /> <%# Eval("urun_cins_adi") %></label>
                    <asp:Label ID="CinsKodu" runat="server" Visible="false" Text='<%# Eval("urun_cins_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <div id="KapasiteDIV" runat="server">
            <h4>Kapasite</h4>
            <asp:Repeater ID="KapasiteRepet" runat="server">
                <ItemTemplate>
                    <label><input type="radio" id="KapasiteCheck" runat="server" name="KapasiteSec" value='<%# Eval("urun_kapasite_kodu") %>' onserverchange="KapasiteCheck_ServerChange" /> <%# Eval("urun_kapasite_adi") %></label>
                    <asp:Label ID="KapasiteKodu" runat="server" Visible="false" Text='<%# Eval("urun_kapasite_kodu") %>'></asp:Label>
                </ItemTemplate>
            </asp:Repeater>
        </div>
        <input type="submit" value="Filtrele" />
        <button id="FilitreReset" runat="server" onserverclick="FilitreReset_ServerClick">Filtreleri Temizle</button>
        <asp:Repeater ID="UrunListele" runat="server">
            <ItemTemplate>
                <div>
                    <a href="/urunlerimiz/<%# Eval("urun_id") %>/<%# LorveRia.urunlerimiz.urlolustur(Eval("urun_adi").ToString()) %>">
                        <img src="<%# Eval("urun_resim").ToString().Replace("../", "/") %>" alt="" />
                        <h3><%# Eval("urun_adi") %></h3>
                    </a>
                    <p><%# Eval("urun_kisa_aciklamasi") %></p>
                    <asp:Label ID="fiyatgoster" runat="server" Text="Fiyat:"></asp:Label>
                    <asp:Label ID="fiyati" runat="server" Text='<%# Eval("urun_fiyati") %>'></asp:Label>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <asp:Label ID="Uyari" runat="server" Visible="false" Text="Seçtiğiniz kriterlere uygun ürün bulunamadı."></asp:Label>
        <img id="Yukleyici" runat="server" visible="false" alt="" />
        <button id="DahaCokUrun" runat="server" onserverclick="DahaCokUrun_ServerClick">Daha Fazla Ürün</button>
    </div>
    <div id="UrunDetay" runat="server" visible="false">
        <asp:Repeater ID="urunslider" runat="server">
            <ItemTemplate>
                <img src="<%# Eval("urun_slide_resim").ToString().Replace("../", "/") %>" alt="" />
            </ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="urunsliderzoom" runat="server">
            <ItemTemplate>
                <a href="<%# Eval("urun_slide_resim").ToString().Replace("../", "/") %>">Büyüt</a>
            </ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="UrunDetaylari" runat="server">
            <ItemTemplate>
                <h1><%# Eval("urun_adi") %></h1>
                <p><%# Eval("urun_marka_adi") %></p>
                <p>
                    <asp:Label ID="GrupAdi" runat="server" Visible="false" Text='<%# Eval("urun_grup_adi") %>'></asp:Label>
                    <asp:Label ID="cizgi1" runat="server" Visible="false" Text="/"></asp:Label>
                    <asp:Label ID="TurAdi" runat="server" Visible="false" Text='<%# Eval("urun_tur_adi") %>'></asp:Label>
                    <asp:Label ID="cizgi2" runat="server" Visible="false" Text="/"></asp:Label>
                    <asp:Label ID="CinsAdi" runat="server" Visible="false" Text='<%# Eval("urun_cins_adi") %>'></asp:Label>
                    <asp:Label ID="TipAdi" runat="server" Visible="false" Text='<%# Eval("urun_tip_adi") %>'></asp:Label>
                </p>
                <p><%# Eval("urun_kisa_aciklamasi") %></p>
                <div id="FiyatKismi" runat="server">
                    <asp:Label ID="urunfiyati" runat="server" Text='<%# Eval("urun_fiyati") %>'></asp:Label>
                    <span id="FiyatBirim" runat="server">TL</span>
                </div>
            </ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="UrunDetaylarialtkisim" runat="server">
            <ItemTemplate>
                <div><%# Eval("urun_aciklamasi") %></div>
                <div><%# Eval("urun_tablosu") %></div>
                <a href="<%# Eval("urun_pdf").ToString().Replace("../", "/") %>">Broşür</a>
                <asp:Label ID="Label1" runat="server" Visible="false" Text='<%# Eval("urun_video") %>'></asp:Label>
                <asp:Label ID="mobil" runat="server" Text='<%# Eval("urun_video") %>'></asp:Label>
                <asp:Label ID="desktop" runat="server" Text='<%# Eval("urun_video") %>'></asp:Label>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
