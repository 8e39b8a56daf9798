<%@ Page Language="C#" Inherits="E_Commerce.captch" %>
