<%@ Page Title="Destek" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="destek.aspx.cs" Inherits="LorveRia.destek" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ul>
        <li id="sssliactive" runat="server" class="nav-item"><a href="/sss">Sıkça Sorulan Sorular</a></li>
        <asp:Repeater ID="MenuRepet" runat="server">
            <ItemTemplate>
                <li id="navmenus" runat="server" class="nav-item">
                    <a href="/destek/<%# Eval("menu_kodu") %>/<%# Eval("menu_linki") %>"><%# Eval("menu_adi") %></a>
                    <asp:Label ID="MenuKodu" runat="server" Visible="false" Text='<%# Eval("menu_kodu") %>'></asp:Label>
                    <asp:Label ID="MenuLink" runat="server" Visible="false" Text='<%# Eval("menu_linki") %>'></asp:Label>
                </li>
            </ItemTemplate>
        </asp:Repeater>
    </ul>
    <div id="ssslisteleri" runat="server" visible="false">
        <asp:Repeater ID="ssslist" runat="server">
            <ItemTemplate>
                <h3><%# Eval("sss_adi") %></h3>
                <div><%# Eval("sss_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="IcerikListesi" runat="server" visible="false">
        <asp:Repeater ID="IcerikListe" runat="server">
            <ItemTemplate>
                <div>
                    <img src="/<%# Eval("destek_resmi") %>" alt="" />
                    <h3><%# Eval("destek_adi") %></h3>
                    <p><%# Eval("destek_konusu") %></p>
                    <a href="/destek/<%# Eval("destek_linki_kodu") %>/<%# Eval("destek_linki") %>/<%# Eval("destek_id") %>/<%# Eval("destek_icerik_linki") %>"><asp:Label ID="IcerikAdi" runat="server"></asp:Label></a>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="IcerikDetay" runat="server" visible="false">
        <asp:Repeater ID="IcerikDetaylari" runat="server">
            <ItemTemplate>
                <h2><%# Eval("destek_adi") %></h2>
                <span><%# Eval("destek_tarihi") %></span>
                <img src="/<%# Eval("destek_resmi") %>" alt="" />
                <p><%# Eval("destek_konusu") %></p>
                <div><%# Eval("destek_icerigi") %></div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
</asp:Content>
