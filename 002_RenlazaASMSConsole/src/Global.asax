<%@ Application Codebehind="Global.asax.cs" Inherits="Renlaza.ASMS.Console.Global" Language="C#" %>
