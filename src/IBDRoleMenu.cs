/*
 * Declares the operations on role-menu rows that the example and the tests use: single records
 * keyed by JSD_ID with MNU_ID, lists and counts filtered by raw condition text, a whole-table save
 * and a delete per role, and statement batches run in one transaction.
 */
using System.Collections;
using System.Data;
namespace BELVIDEX.RENVETRO.IDAL
{
	/// <summary>
	/// Interface of the data access class of tb_sys_role_menu: IBDRoleMenu
	/// </summary>
	public interface IBDRoleMenu
	{
		bool Exists(decimal JSD_ID,decimal MNU_ID);
		bool Add(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model);
		bool Update(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model);
		bool Delete(decimal JSD_ID,decimal MNU_ID);
		BELVIDEX.RENVETRO.Model.BDRoleMenuModel GetModel(decimal JSD_ID,decimal MNU_ID);
		DataSet GetList(string strWhere);
		int GetRecordCount(string strWhere);
		DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex);
		int GetNextID();
		bool Update(DataTable dt,string JSE_ID);
		bool Delete(int JSE_ID);
		void ExecuteSqlTran(ArrayList alSQL);
	}
}
