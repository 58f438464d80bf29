<%@ Application Codebehind="Renlaza/Rest/API/Global.asax.cs" Inherits="Renlaza.Rest.API.Global" Language="C#" %>
