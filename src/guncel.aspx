<%@ Page Title="Haberler" Language="C#" MasterPageFile="~/front.Master" AutoEventWireup="true" CodeBehind="guncel.aspx.cs" Inherits="LorveRia.guncel" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <div id="HaberListesi" runat="server" visible="false">
        <asp:Repeater ID="HaberListele" runat="server">
            <ItemTemplate>
                <div>
                    <img src="<%# Eval("haber_resim") %>" alt="" />
                    <span><%# Eval("haber_ay_sayi") %> <%# Eval("haber_ay_yazi") %></span>
                    <a href="?haber_id=<%# Eval("haber_id") %>"><%# Eval("haber_baslik") %></a>
                    <p><%# Eval("haber_konusu") %></p>
                </div>
            </ItemTemplate>
        </asp:Repeater>
    </div>
    <div id="HaberDetay" runat="server" visible="false">
        <asp:Repeater ID="HaberDetaylari" runat="server">
            <ItemTemplate>
                <h2><%# Eval("haber_baslik") %></h2>
                <span><%# Eval("haber_tarih") %></span>
                <img src="<%# Eval("haber_resim") %>" alt="" />
                <div><%# Eval("haber_icerik") %></div>
            </ItemTemplate>
        </asp:Repeater>
        <ul>
            <asp:Repeater ID="NavbarHaber" runat="server">
                <ItemTemplate>
                    <li><a href="?haber_id=<%# Eval("haber_id") %>"><%# Eval("haber_baslik") %></a></li>
                </ItemTemplate>
            </asp:Repeater>
        </ul>
    </div>
</asp:Content>
