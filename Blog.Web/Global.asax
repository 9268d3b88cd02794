<%@ Application Language="C#" Inherits="Blog.Web.Global" %>
