/*
 * Holds one role-menu row as eight decimals: JSD_ID together with MNU_ID identifies a record,
 * JSE_ID is its role, and the JSD_IS fields are numeric flags.
 */
using System;
namespace BELVIDEX.RENVETRO.Model
{
	/// <summary>
	/// Role-menu record of tb_sys_role_menu: BDRoleMenuModel
	/// </summary>
	[Serializable]
	public class BDRoleMenuModel
	{
		public decimal JSD_ID { get; set; }
		public decimal MNU_ID { get; set; }
		public decimal JSE_ID { get; set; }
		public decimal JSD_ISADD { get; set; }
		public decimal JSD_ISEDIT { get; set; }
		public decimal JSD_ISDEL { get; set; }
		public decimal JSD_ISPRINT { get; set; }
		public decimal JSD_ISOUTPUT { get; set; }
	}
}
