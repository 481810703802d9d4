/*
 * Holds one user record as the XML user list stores it, including profile fields and the admin
 * flag.
 */
namespace EvreTix.Model
{
	public class M_User_Plat
	{
		public int UserID { get; set; }
		public string UserName { get; set; }
		public string TrueName { get; set; }
		public string Mobile { get; set; }
		public string Post { get; set; }
		public string UserFace { get; set; }
		public int Plat_Group { get; set; }
		public bool IsAdmin { get; set; }
	}
}
