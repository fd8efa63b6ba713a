<%@ Application CodeBehind="Global.asax.cs" Inherits="OrderSystem.Global" Language="C#" %>
