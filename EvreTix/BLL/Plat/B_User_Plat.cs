/*
 * Keeps user records in one XML file under App_Data. Every call loads the whole list from disk,
 * and every successful update rewrites the whole file. Users are found either by UserID or by
 * matching the request's REMOTE_USER server variable against UserName. An active HttpContext is
 * needed, because both the file path and the login name come from it.
 */
using System.Collections.Generic;
using System.IO;
using System.Web;
using System.Xml.Serialization;
using EvreTix.Model;

namespace EvreTix.BLL.Plat
{
	public class B_User_Plat
	{
		private static readonly XmlSerializer serializer = new XmlSerializer(typeof(List<M_User_Plat>));
		private static string FilePath
		{
			get { return HttpContext.Current.Server.MapPath("~/App_Data/User_Plat.xml"); }
		}
		private static List<M_User_Plat> SelAll()
		{
			using (FileStream stream = File.OpenRead(FilePath))
			{
				return (List<M_User_Plat>)serializer.Deserialize(stream);
			}
		}
		public M_User_Plat SelReturnModel(int id)
		{
			return SelAll().Find(u => u.UserID == id);
		}
		public bool UpdateByID(M_User_Plat model)
		{
			List<M_User_Plat> list = SelAll();
			int index = list.FindIndex(u => u.UserID == model.UserID);
			// Returns false without writing when no record has the model's UserID.
			if (index < 0) { return false; }
			list[index] = model;
			// File.Create truncates the old file, so the full list is rewritten.
			using (FileStream stream = File.Create(FilePath))
			{
				serializer.Serialize(stream, list);
			}
			return true;
		}
		public static M_User_Plat GetLogin()
		{
			string name = HttpContext.Current.Request.ServerVariables["REMOTE_USER"];
			return SelAll().Find(u => u.UserName == name);
		}
		public static bool IsAdmin()
		{
			return GetLogin().IsAdmin;
		}
	}
}
