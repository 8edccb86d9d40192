<%@ Application Inherits="VaultExplorer.Host.MvcApplication" Language="C#" %>
