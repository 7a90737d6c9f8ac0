<%@ Application Codebehind="Global.asax.cs" Inherits="NORDEMEX.Web.MvcApplication" Language="C#" %>
