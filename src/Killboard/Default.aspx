<%@ Page Language="C#" AutoEventWireup="true" Inherits="Killboard._Default" %>
