namespace Renlaza.Tests.Rest
{
    /// <summary>
    /// A small data file for the platform stand-in: one signed-in specialist, one client without the
    /// console permission, a provider, a directory server and the encryption key.
    /// </summary>
    public static class TestData
    {
        public const string SignIn = @"{
  ""SettingInfo"": [ { ""Key"": ""EncryptionKey"", ""ApplicationCode"": ""FrameWork"", ""Value"": ""test key"" } ],
  ""UserInfo"": [ { ""Id"": 7, ""UserName"": ""spec"", ""Name"": ""Spec"", ""Active"": 1 }, { ""Id"": 8, ""UserName"": ""client"", ""Name"": ""Client"", ""Active"": 1 } ],
  ""UserCredential"": [ { ""UserId"": 7, ""ProviderId"": 1, ""Password"": ""pw7"", ""Roles"": [ ""Agent"" ] }, { ""UserId"": 8, ""ProviderId"": 1, ""Password"": ""pw8"", ""Roles"": [] } ],
  ""RoleInfo"": [ { ""Name"": ""Agent"", ""Permissions"": [ ""Specialist_Console"", ""Incidents"" ] } ],
  ""PermissionAppInfo"": [ { ""Id"": 1, ""Name"": ""Specialist_Console"" }, { ""Id"": 2, ""Name"": ""Incidents"" }, { ""Id"": 3, ""Name"": ""Changes"" } ],
  ""AuthProviderInfo"": [ { ""Id"": 1, ""Name"": ""Local"" } ],
  ""DirectoryServerInfo"": [ { ""Id"": 4, ""Name"": ""dir.test"" } ]
}";
    }
}
