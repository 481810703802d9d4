<%@ Page Language="C#" Src="RegisterDetail.aspx.cs" Inherits="Plat_RegisterDetail" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>用户信息</title></head>
<body>
<form runat="server">
	<asp:Image ID="pre_img" runat="server" />
	<div id="user_div" runat="server" visible="false">
		用户名：<asp:TextBox ID="UserName_T" runat="server" ReadOnly="true" /><br />
		职务：<asp:TextBox ID="Post_T" runat="server" ReadOnly="true" /><br />
		真实姓名：<asp:TextBox ID="TrueName_T" runat="server" /><br />
		手机：<asp:TextBox ID="Mobile_T" runat="server" /><br />
		<asp:Button ID="Save_Btn" runat="server" Text="保存" OnClick="Save_Btn_Click" />
	</div>
	<div id="admin_div" runat="server" visible="false">
		头像：<asp:FileUpload ID="File_Up" runat="server" />
		<asp:Button ID="ImgUP_Btn" runat="server" Text="上传" OnClick="ImgUP_Btn_Click" /><br />
		用户名：<asp:TextBox ID="UserName_T2" runat="server" /><br />
		用户组：<asp:TextBox ID="Plat_Group_T2" runat="server" ReadOnly="true" /><br />
		真实姓名：<asp:TextBox ID="TrueName_T2" runat="server" /><br />
		手机：<asp:TextBox ID="Mobile_T2" runat="server" /><br />
		职务：<asp:TextBox ID="Post_T2" runat="server" /><br />
		<asp:Button ID="AdminSave_Btn" runat="server" Text="保存" OnClick="AdminSave_Btn_Click" />
	</div>
</form>
</body>
</html>
