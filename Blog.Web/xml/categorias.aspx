<%@ Page Language="C#" AutoEventWireup="true" Inherits="Blog.Web.xml.categorias" %>
