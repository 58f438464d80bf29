<%@ WebHandler Language="C#" CodeBehind="Renlaza/Rest/API/Handlers/Authorization.ashx.cs" Class="Renlaza.Rest.API.Handlers.Authorization" %>
