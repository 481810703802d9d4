/*
 * Builds upload folder paths from an enum name, e.g. UserFace gives /UploadFiles/Plat/UserFace/.
 */
namespace EvreTix.BLL.Plat
{
	public class B_Plat_Common
	{
		public enum SaveType
		{
			UserFace
		}
		public static string GetDirPath(SaveType type)
		{
			return "/UploadFiles/Plat/" + type + "/";
		}
	}
}
