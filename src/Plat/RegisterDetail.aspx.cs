/*
 * Shows and edits one platform user's profile. The target user comes from the "id" query value, or
 * the logged-in user when it is absent. On first load the page picks an admin panel, an editable
 * user panel or a read-only user panel, then fills both panels from one record. Upload checks the
 * image type, saves the file, and puts its path into the preview image. The admin save writes that
 * path to the record.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using EvreTix.BLL.Plat;
using EvreTix.Model;
using EvreTix.BLL;
using EvreTix.Common;
public partial class Plat_RegisterDetail : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	protected System.Web.UI.WebControls.TextBox UserName_T;
	protected System.Web.UI.WebControls.TextBox Status_T;
	protected System.Web.UI.WebControls.TextBox TrueName_T;
	protected System.Web.UI.WebControls.TextBox Mobile_T;
	protected System.Web.UI.WebControls.TextBox Post_T;
	protected System.Web.UI.WebControls.FileUpload File_Up;
	protected System.Web.UI.WebControls.Button ImgUP_Btn;
	protected System.Web.UI.WebControls.Image pre_img;
	protected System.Web.UI.WebControls.Button Save_Btn;
	protected System.Web.UI.HtmlControls.HtmlGenericControl user_div;
	protected System.Web.UI.WebControls.TextBox UserName_T2;
	protected System.Web.UI.WebControls.TextBox Plat_Group_T2;
	protected System.Web.UI.WebControls.TextBox Status_T2;
	protected System.Web.UI.WebControls.TextBox TrueName_T2;
	protected System.Web.UI.WebControls.TextBox Mobile_T2;
	protected System.Web.UI.WebControls.TextBox Post_T2;
	protected System.Web.UI.WebControls.Button AdminSave_Btn;
	protected System.Web.UI.HtmlControls.HtmlGenericControl admin_div;
	
	B_User_Plat userBll = new B_User_Plat();
	
	M_User_Plat userMod = new M_User_Plat();
	
	#region 系统变量
	
	protected System.Web.Profile.DefaultProfile Profile
	{
		get
		{
			return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
		}
	}
	
	protected ASP.global_asax ApplicationInstance
	{
		get
		{
			return ((ASP.global_asax)(this.Context.ApplicationInstance));
		}
	}
	#endregion
	
	/// <summary>
	/// Evaluated on every access, so each handler re-reads the query; a non-numeric id makes
	/// Convert.ToInt32 throw.
	/// </summary>
	public int UserID
	{
		get
		{
			if (!string.IsNullOrEmpty(Request.QueryString["id"])) { return Convert.ToInt32(Request.QueryString["id"]); }
			else { return B_User_Plat.GetLogin().UserID; }
		}
	}
	#region 页面载入相关
	protected void Page_Load(object sender, EventArgs e)
	{
		if (!IsPostBack)
		{
			// Admins get the admin panel for any user, a non-admin viewing their own ID gets the
			// editable panel, and anyone else gets that panel with name and mobile read-only and
			// no save button.
			if (B_User_Plat.IsAdmin())
			{
				admin_div.Visible = true;
			}
			else if (B_User_Plat.GetLogin().UserID == UserID)
			{
				user_div.Visible = true;
			}
			else
			{
				TrueName_T.Attributes.Add("ReadOnly", "true");
				Mobile_T.Attributes.Add("ReadOnly", "true");
				Save_Btn.Visible = false;
				user_div.Visible = true;
			}
			// Binding only on the first load keeps postbacks from overwriting what was typed into
			// the boxes.
			MyBind();
		}
	}
	protected void btnSave_Click(object sender, EventArgs e)
	{
		
	}
	/// <summary>
	/// One lookup for UserID feeds both panels, so whichever panel is visible shows the same data.
	/// </summary>
	private void MyBind()
	{
		userMod = userBll.SelReturnModel(UserID);
		UserName_T.Text = userMod.UserName;
		Mobile_T.Text = userMod.Mobile;
		Post_T.Text = userMod.Post;
		TrueName_T.Text = userMod.TrueName;
		
		UserName_T2.Text = userMod.UserName;
		Plat_Group_T2.Text = userMod.Plat_Group.ToString();
		Mobile_T2.Text = userMod.Mobile;
		Post_T2.Text = userMod.Post;
		TrueName_T2.Text = userMod.TrueName;
		//自定义头像
		pre_img.ImageUrl = userMod.UserFace;
	}
	#endregion
	#region 用户修改资料
	/// <summary>
	/// Re-reads the logged-in user's own record and overwrites only true name and mobile, so its
	/// other stored fields stay as they were.
	/// </summary>
	protected void Save_Btn_Click(object sender, EventArgs e)
	{
		
		userMod = userBll.SelReturnModel(B_User_Plat.GetLogin().UserID);
		userMod.TrueName = TrueName_T.Text;
		userMod.Mobile = Mobile_T.Text;
		if (userBll.UpdateByID(userMod))
		{
			function.Script(this, "alert('修改成功');");
		}
		else
		{
			function.Script(this, "alert('修改失败');");
		}
	}
	#endregion
	#region 管理编辑
	/// <summary>
	/// Targets the UserID record rather than the login. The face URL is taken from pre_img, which
	/// holds either the bound value or a freshly uploaded path.
	/// </summary>
	protected void AdminSave_Btn_Click(object sender, EventArgs e)
	{
		userMod = userBll.SelReturnModel(UserID);
		userMod.UserName = UserName_T2.Text;
		userMod.TrueName = TrueName_T2.Text;
		userMod.Post = Post_T2.Text;
		userMod.Mobile = Mobile_T2.Text;
		userMod.UserFace = pre_img.ImageUrl;
		if (userBll.UpdateByID(userMod))
		{
			function.Script(this, "alert('修改成功');");
		}
		else
		{
			function.Script(this, "alert('修改失败');");
		}
	}
	/// <summary>
	/// Names the file with a 32-hex-digit GUID plus the original extension, so photo.PNG becomes
	/// &lt;guid&gt;.PNG. The method returns the directory joined with that name.
	/// </summary>
	public string SaveFile()
	{
		string dirPath = B_Plat_Common.GetDirPath(B_Plat_Common.SaveType.UserFace);
		string fileName = Guid.NewGuid().ToString("N") + Path.GetExtension(File_Up.FileName);
		SafeSC.SaveFile(dirPath, File_Up, fileName);
		return dirPath + fileName;
	}
	#endregion
	
	protected void ImgUP_Btn_Click(object sender, EventArgs e)
	{
		// Lower-casing lets .JPG pass; no chosen file gives an empty extension, which is rejected.
		string ext = Path.GetExtension(File_Up.FileName).ToLower();
		if (ext != ".jpg" && ext != ".jpeg" && ext != ".png" && ext != ".gif")
		{
			function.Script(this, "alert('请上传图片');");
			return;
		}
		// Only the preview changes here; the user record keeps its old face until the admin save
		// runs.
		pre_img.ImageUrl = SaveFile();
	}
}
