<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="index.aspx.cs" Inherits="Renlaza.ASMS.Console.index" %>
<!DOCTYPE html>
<html>
<head>
    <title>Console</title>
</head>
<body>
    <form id="form" runat="server">
        <dl>
            <dt>CONSOLE_CONFIG_URL</dt><dd id="consoleConfigUrl"><%: CONSOLE_CONFIG_URL %></dd>
            <dt>API_URL</dt><dd id="apiUrl"><%: API_URL %></dd>
            <dt>SURVEY_URL</dt><dd id="surveyUrl"><%: SURVEY_URL %></dd>
            <dt>SERVICE_DETAIL_URL</dt><dd id="serviceDetailUrl"><%: SERVICE_DETAIL_URL %></dd>
            <dt>SLA_DETAIL_URL</dt><dd id="slaDetailUrl"><%: SLA_DETAIL_URL %></dd>
            <dt>TYPE_LOAD_APP</dt><dd id="typeLoadApp"><%: TYPE_LOAD_APP %></dd>
        </dl>
    </form>
</body>
</html>
