<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Renlaza/Component/Controls/Web/Pages/login.aspx.cs" Inherits="Renlaza.Component.Controls.Web.Pages.login" %>
<!DOCTYPE html>
<html>
<head>
    <title>Sign in</title>
</head>
<body>
    <form id="login" onsubmit="return signIn();">
        <label>User <input id="userName" name="userName" /></label>
        <label>Password <input id="password" name="password" type="password" /></label>
        <label>Provider <input id="providerId" name="providerId" value="1" /></label>
        <button type="submit">Sign in</button>
    </form>
    <pre id="result"></pre>
    <script>
        function signIn() {
            var body = {
                userName: document.getElementById('userName').value,
                password: document.getElementById('password').value,
                providerId: parseInt(document.getElementById('providerId').value, 10) || 0,
                consoleType: 'SPECIALIST'
            };
            fetch('<%: BaseUrl %>api/v9/authentication', { method: 'POST', headers: { 'Content-Type': 'application/json' }, body: JSON.stringify(body) })
                .then(function (r) { return r.text().then(function (t) { return { status: r.status, token: r.headers.get('Authorization'), body: t }; }); })
                .then(function (r) { document.getElementById('result').textContent = r.status + ' ' + (r.token || '') + '\n' + r.body; });
            return false;
        }
    </script>
</body>
</html>
