<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="cikis.aspx.cs" Inherits="LorveRia.login.cikis" %>
