<%@ Application Language="C#" Inherits="LorveRia.Global" %>
