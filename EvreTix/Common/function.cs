/*
 * Queues script to run at page load, once per page under the key script.
 */
using System.Web.UI;

namespace EvreTix.Common
{
	public class function
	{
		public static void Script(Page page, string script)
		{
			page.ClientScript.RegisterStartupScript(page.GetType(), "script", script, true);
		}
	}
}
