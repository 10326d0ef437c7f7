<%@ Application Codebehind="Global.asax.cs" Inherits="Foodies___Food_order.Global" Language="C#" %>
