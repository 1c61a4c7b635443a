<%@ Page Title="Bize Ulaşın" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="bize-ulasin.aspx.cs" Inherits="LorveRia.bize_ulasin" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <ul>
        <li id="IletisimSection" runat="server"><a id="iletisimatt" runat="server" href="/iletisim">İletişim</a></li>
        <li id="IletisimFormSection" runat="server"><a id="iletisimformatt" runat="server" href="/iletisim-formu">İletişim Formu</a></li>
        <li id="ServisSaticiSection" runat="server"><a id="yetkiliatt" runat="server" href="/yetkili-servis-satici-basvurusu">Yetkili Servis / Satıcı Başvurusu</a></li>
        <li id="IkSection" runat="server"><a id="ikatt" runat="server" href="/insan-kaynaklari">İnsan Kaynakları</a></li>
    </ul>
    <asp:Label ID="Uyari" runat="server"></asp:Label>

    <div id="Iletisim" runat="server" visible="false">
        <h1>İletişim</h1>
        <asp:Repeater ID="IletisimFirmalar" runat="server">
            <ItemTemplate>
                <div id="adresyukseligi" runat="server">
                    <asp:Label ID="FirmaID" runat="server" Visible="false" Text='<%# Eval("firma_id") %>'></asp:Label>
                    <h3><%# Eval("firma_adi") %></h3>
                    <div id="adress" runat="server">Adres: <%# Eval("firma_adresi") %></div>
                    <div id="divempty" runat="server"></div>
                    <div id="phone01" runat="server">Tel: <%# Eval("firma_tel_01") %></div>
                    <div id="phone02" runat="server">Tel: <%# Eval("firma_tel_02") %></div>
                    <div id="phone03" runat="server">Tel: <%# Eval("firma_tel_03") %></div>
                    <div id="fax" runat="server">Faks: <%# Eval("firma_fax") %></div>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>

    <div id="IletisimFormu" runat="server" visible="false">
        <h1>İletişim Formu</h1>
        <asp:DropDownList ID="IletisimKonu" runat="server" AutoPostBack="true" OnSelectedIndexChanged="IletisimKonu_SelectedIndexChanged">
            <asp:ListItem Value="1">Yardım İsteme</asp:ListItem>
            <asp:ListItem Value="2">Teşekkür</asp:ListItem>
            <asp:ListItem Value="3">Öneri</asp:ListItem>
            <asp:ListItem Value="4">Şikayet</asp:ListItem>
            <asp:ListItem Value="6">Diğer</asp:ListItem>
        </asp:DropDownList>
        <div id="diger" runat="server" visible="false">
            <asp:TextBox ID="Diğerkonu" runat="server"></asp:TextBox>
        </div>
        <asp:DropDownList ID="IletisimIl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="IletisimIl_SelectedIndexChanged" OnLoad="IletisimIl_Load">
            <asp:ListItem Value="0">İl Seçiniz</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="IletisimIlce" runat="server"></asp:DropDownList>
        <asp:TextBox ID="IletisimAd" runat="server"></asp:TextBox>
        <asp:TextBox ID="IletisimMail" runat="server"></asp:TextBox>
        <asp:TextBox ID="IletisimTel" runat="server"></asp:TextBox>
        <textarea id="IletisimMesaj" runat="server"></textarea>
        <input type="checkbox" id="IletisimMailUlas" runat="server" /> Mail ile
        <input type="checkbox" id="IletisimTelUlas" runat="server" /> Telefon ile
        <button id="IletisimGonder" runat="server" onserverclick="IletisimGonder_ServerClick">Gönder</button>
    </div>

    <div id="YetkiliServisFormu" runat="server" visible="false">
        <h1>Yetkili Servis / Satıcı Başvurusu</h1>
        <asp:DropDownList ID="SersatBasvuruTuru" runat="server">
            <asp:ListItem Value="1">Yetkili Servis Başvurusu</asp:ListItem>
            <asp:ListItem Value="2">Yetkili Satıcı Başvurusu</asp:ListItem>
        </asp:DropDownList>
        <asp:TextBox ID="sersatAd" runat="server"></asp:TextBox>
        <asp:TextBox ID="sersatSoyad" runat="server"></asp:TextBox>
        <asp:TextBox ID="sersatMail" runat="server"></asp:TextBox>
        <asp:TextBox ID="sersatTel" runat="server"></asp:TextBox>
        <asp:DropDownList ID="SersatIl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="SersatIl_SelectedIndexChanged" OnLoad="SersatIl_Load"></asp:DropDownList>
        <asp:DropDownList ID="SersatIlce" runat="server"></asp:DropDownList>
        <asp:TextBox ID="SersatFirmaUnvani" runat="server"></asp:TextBox>
        <textarea id="SersatFirmaAdresi" runat="server"></textarea>
        <textarea id="SersatBasvuruNotu" runat="server"></textarea>
        <div id="ServisPhotoDIV" runat="server">
            <asp:FileUpload ID="SersatBelge" runat="server" />
        </div>
        <button id="ServisBasvur" runat="server" onserverclick="ServisBasvur_ServerClick">Başvur</button>
    </div>

    <div id="InsanKaynaklari" runat="server" visible="false">
        <h1>İnsan Kaynakları</h1>
        <asp:TextBox ID="ikadsoyad" runat="server"></asp:TextBox>
        <asp:DropDownList ID="ikdepartman" runat="server">
            <asp:ListItem Value="1">Muhasebe</asp:ListItem>
            <asp:ListItem Value="2">Satış</asp:ListItem>
            <asp:ListItem Value="3">Teknik Servis</asp:ListItem>
        </asp:DropDownList>
        <asp:DropDownList ID="IkIl" runat="server" AutoPostBack="true" OnSelectedIndexChanged="IkIl_SelectedIndexChanged" OnLoad="IkIl_Load"></asp:DropDownList>
        <asp:DropDownList ID="IkIlce" runat="server"></asp:DropDownList>
        <textarea id="ikadres" runat="server"></textarea>
        <div id="Div2" runat="server">
            <asp:FileUpload ID="ikbelgeup" runat="server" />
        </div>
        <button id="isbasvurus" runat="server" onserverclick="isbasvurus_ServerClick">Başvur</button>
    </div>
</asp:Content>
