<%@ Application Codebehind="Global.asax.cs" Inherits="NORDEMEX.TradePlace.REST.API.WebApiApplication" Language="C#" %>
