/*
 * Saves an upload into a site-relative directory, which is mapped to disk and created first if
 * missing.
 */
using System.IO;
using System.Web;
using System.Web.UI.WebControls;

namespace EvreTix.Common
{
	public class SafeSC
	{
		public static void SaveFile(string dirPath, FileUpload file, string fileName)
		{
			string dir = HttpContext.Current.Server.MapPath(dirPath);
			Directory.CreateDirectory(dir);
			file.SaveAs(Path.Combine(dir, fileName));
		}
	}
}
