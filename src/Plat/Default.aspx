<%@ Page Language="C#" Src="Default.aspx.cs" Inherits="Plat_Default" %>
