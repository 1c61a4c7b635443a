<%@ Page Title="Kurumsal" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="kurumsal.aspx.cs" Inherits="LorveRia.kurumsal" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ul>
        <li id="HakkimizdaActive" runat="server" class="nav-item"><a href="/hakkimizda">Hakkımızda</a></li>
        <li id="HaierActive" runat="server" class="nav-item"><a href="/haier">Haier</a></li>
        <li id="MideaActive" runat="server" class="nav-item"><a href="/midea">Midea</a></li>
        <li id="TanitimActive" runat="server" class="nav-item"><a href="/tanitim-filimleri">Tanıtım Filmleri</a></li>
        <li id="BelgeActive" runat="server" class="nav-item"><a href="/belgelerimiz">Belgelerimiz</a></li>
        <li id="ReferansActive" runat="server" class="nav-item"><a href="/referanslarimiz">Referanslarımız</a></li>
    </ul>
    <div id="HakkimizdaSayfasi" runat="server" visible="false">
        <asp:Repeater ID="HakkimizdaIcerik" runat="server">
            <ItemTemplate>
                <h2><%# Eval("hakkimizda_adi") %></h2>
                <img src="<%# Eval("hakkimizda_resim") %>" alt="" />
                <div><%# Eval("hakkimizda_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="HaierSayfasi" runat="server" visible="false">
        <asp:Repeater ID="HaierIcerik" runat="server">
            <ItemTemplate>
                <h2><%# Eval("haier_adi") %></h2>
                <img src="<%# Eval("haier_resim") %>" alt="" />
                <div><%# Eval("haier_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="MideaSayfasi" runat="server" visible="false">
        <asp:Repeater ID="MideaIcerik" runat="server">
            <ItemTemplate>
                <h2><%# Eval("midea_adi") %></h2>
                <img src="<%# Eval("midea_resim") %>" alt="" />
                <div><%# Eval("midea_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="TanitimFlimListe" runat="server" visible="false">
        <asp:Repeater ID="TanitimVideoListe" runat="server">
            <ItemTemplate>
                <a href="?video_id=<%# Eval("video_id") %>"><img src="<%# Eval("video_resim") %>" alt="" /><%# Eval("video_baslik") %></a>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="TanitimFlimleriDetay" runat="server" visible="false">
        <asp:Repeater ID="TanitimFlimIcerik" runat="server">
            <ItemTemplate>
                <h2><%# Eval("video_baslik") %></h2>
                <div><%# Eval("video_linki") %></div>
                <div><%# Eval("video_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="BelgeListesi" runat="server" visible="false">
        <asp:Repeater ID="BelgelerListele" runat="server">
            <ItemTemplate>
                <a href="?belge_id=<%# Eval("belge_id") %>"><img src="<%# Eval("belge_resim") %>" alt="" /><%# Eval("belge_adi") %></a>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="BelgeIcerik" runat="server" visible="false">
        <asp:Repeater ID="BelgeDetay" runat="server">
            <ItemTemplate>
                <h2><%# Eval("belge_adi") %></h2>
                <img src="<%# Eval("belge_resim") %>" alt="" />
                <div><%# Eval("belge_aciklamasi") %></div>
                <div><%# Eval("belge_verilme_nedeni") %></div>
                <div><%# Eval("belge_tarihi") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="RefransListe" runat="server" visible="false">
        <asp:Repeater ID="ReferansRepet" runat="server">
            <ItemTemplate>
                <a href="?referans_id=<%# Eval("referans_id") %>"><img src="<%# Eval("referans_resim") %>" alt="" /><%# Eval("referans_baslik") %></a>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="ReferansIcerik" runat="server" visible="false">
        <asp:Repeater ID="ReferansIcerikler" runat="server">
            <ItemTemplate>
                <h2><%# Eval("referans_baslik") %></h2>
                <img src="<%# Eval("referans_resim") %>" alt="" />
                <div><%# Eval("referans_konusu") %></div>
                <div><%# Eval("referans_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
