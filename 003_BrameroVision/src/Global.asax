<%@ Application Language="C#" CodeBehind="Global.asax.cs" Inherits="Bramero.Vision.Global" %>
