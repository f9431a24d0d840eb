<%@ WebService Language="C#" Class="VisionData" %>
