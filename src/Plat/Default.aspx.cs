/*
 * Sends every visitor of this page straight to the blog section on load, so the page itself never
 * renders.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvreTix.BLL;
using EvreTix.Common;
using EvreTix.Model;
using EvreTix.BLL.Plat;
using System.Web.Services;
public partial class Plat_Default : System.Web.UI.Page, System.Web.SessionState.IRequiresSessionState
{
	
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
	
	protected void Page_Load(object sender, EventArgs e)
	{
        // Response.Redirect ends the current response by default, so no later page work runs.
        Response.Redirect("/Plat/Blog/");
	}
}
