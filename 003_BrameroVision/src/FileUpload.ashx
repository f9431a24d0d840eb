<%@ WebHandler Language="C#" CodeBehind="FileUpload.ashx.cs" Class="Bramero.Vision.FileUpload" %>
