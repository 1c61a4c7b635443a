<%@ Page Title="Servis ve Satıcılar" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="servisler-ve-saticilar.aspx.cs" Inherits="LorveRia.servisler_ve_saticilar" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server"></asp:ScriptManager>
    <asp:Label ID="markasay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="grupsay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="tipsay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="ilsay" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="toplamsersat" runat="server" Visible="false"></asp:Label>
    <asp:Label ID="ilcesay" runat="server" Visible="false"></asp:Label>
    <asp:TextBox ID="SerSatSearch" runat="server" AutoPostBack="true" OnTextChanged="SerSatSearch_TextChanged"></asp:TextBox>
    <asp:Label ID="IdTasi" runat="server" Visible="false"></asp:Label>
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            <asp:DropDownList ID="IlSec" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="IlSec_SelectedIndexChanged" OnLoad="IlSec_Load">
                <asp:ListItem Value="">İl Seçiniz</asp:ListItem>
            </asp:DropDownList>
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:UpdatePanel ID="UpdatePanel2" runat="server">
        <ContentTemplate>
            <asp:DropDownList ID="IlceSec" runat="server" AutoPostBack="true" AppendDataBoundItems="true" OnSelectedIndexChanged="IlceSec_SelectedIndexChanged">
                <asp:ListItem Value="">İlçe Seçiniz</asp:ListItem>
            </asp:DropDownList>
        </ContentTemplate>
    </asp:UpdatePanel>
    <div id="MarkaId" runat="server">
        <h4>Marka</h4>
        <asp:Repeater ID="MarkaRepet" runat="server">
            <ItemTemplate>
                <label><input type="checkbox" id="MarkaCheck" runat="server" onserverchange="MarkaCheck_ServerChange" /> <%# Eval("sersat_marka_adi") %></label>
                <asp:Label ID="MarkaKodu" runat="server" Visible="false" Text='<%# Eval("sersat_marka_kodu") %>'></asp:Label>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <h4>Tip</h4>
    <asp:Repeater ID="TipRepet" runat="server">
        <ItemTemplate>
            <label><input type="checkbox" id="TipCheck" runat="server" onserverchange="TipCheck_ServerChange" /> <%# Eval("sersat_tip_adi") %></label>
            <asp:Label ID="TipKodu" runat="server" Visible="false" Text='<%# Eval("sersat_tip_kod") %>'></asp:Label>
        </ItemTemplate>
    </asp:Repeater>
    <h4>Grup</h4>
    <asp:Repeater ID="GrupRepet" runat="server">
        <ItemTemplate>
            <label><input type="checkbox" id="GrupCheck" runat="server" onserverchange="GrupCheck_ServerChange" /> <%# Eval("sersat_grup_adi") %></label>
            <asp:Label ID="GrupKodu" runat="server" Visible="false" Text='<%# Eval("sersat_grup_kodu") %>'></asp:Label>
        </ItemTemplate>
    </asp:Repeater>
    <input type="submit" value="Filtrele" />
    <button id="FilitreReset" runat="server" onserverclick="FilitreReset_ServerClick">Filtreleri Temizle</button>
    <asp:Repeater ID="ServisSaticiListesi" runat="server">
        <ItemTemplate>
            <div>
                <img src="<%# Eval("sersat_resim").ToString().Replace("../", "/") %>" alt="" />
                <h3><%# Eval("sersat_adi") %></h3>
                <p><%# Eval("sersat_tip") %> - <%# Eval("sersat_yetkili_durumu") %></p>
                <p><%# Eval("sersat_adres") %> <%# Eval("sersat_ilce") %> / <%# Eval("sersat_il") %></p>
                <p><%# Eval("sersat_telefon") %></p>
            </div>
        </ItemTemplate>
    </asp:Repeater>
    <img id="Yukleyici" runat="server" visible="false" alt="" />
    <button id="DahaCokFirma" runat="server" onserverclick="DahaCokFirma_ServerClick">Daha Fazla Firma</button>
</asp:Content>
