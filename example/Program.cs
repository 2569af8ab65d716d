/*
 * Calls each operation of the role-menu data access class once on the rows of role 7 and prints
 * every result to the console. It empties role 7, draws one JSD_ID and adds menus 1 to 3 under it.
 * Every later call reads or changes those records by that ID and menu number, and the final delete
 * clears role 7 again.
 */
using System;
using System.Collections;
using System.Data;
using BELVIDEX.RENVETRO.IDAL;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.OracleDAL;
namespace Example
{
	/// <summary>
	/// Goes once through every job of the data access class, on the rows of role 7
	/// </summary>
	public class Program
	{
		public static void Main()
		{
			IBDRoleMenu dal = new BDRoleMenuDAL();
			// Emptying role 7 before the ID is drawn keeps rows from an earlier run out of the
			// counts printed below.
			dal.Delete(7);
			decimal id = dal.GetNextID();
			Console.WriteLine("GetNextID: " + id);
			for (int menu = 1; menu <= 3; menu++)
			{
				BDRoleMenuModel model = new BDRoleMenuModel { JSD_ID = id, MNU_ID = menu, JSE_ID = 7, JSD_ISADD = 1, JSD_ISEDIT = 1 };
				Console.WriteLine("Add menu " + menu + ": " + dal.Add(model));
			}
			Console.WriteLine("Exists menu 1: " + dal.Exists(id, 1) + ", menu 4: " + dal.Exists(id, 4));
			// JSD_ISADD and JSD_ISEDIT are left at 0 in this model, and the read that follows
			// prints JSD_ISADD, so the output shows what Update wrote to it.
			Console.WriteLine("Update menu 2: " + dal.Update(new BDRoleMenuModel { JSD_ID = id, MNU_ID = 2, JSE_ID = 7, JSD_ISPRINT = 1, JSD_ISOUTPUT = 1 }));
			BDRoleMenuModel read = dal.GetModel(id, 2);
			Console.WriteLine("GetModel menu 2: add " + read.JSD_ISADD + ", print " + read.JSD_ISPRINT + "; menu 4: " + (dal.GetModel(id, 4) == null ? "null" : "found"));
			Console.WriteLine("Delete menu 3: " + dal.Delete(id, 3));
			DataTable dt = dal.GetList("JSE_ID=7").Tables[0];
			Console.WriteLine("GetList role 7: " + dt.Rows.Count + " rows; GetRecordCount role 7: " + dal.GetRecordCount("JSE_ID=7"));
			foreach (DataRow row in dal.GetListByPage("JSE_ID=7", "", 1, 2).Tables[0].Rows)
			{
				Console.WriteLine("GetListByPage rows 1-2: menu " + row["MNU_ID"]);
			}
			dt.Rows[0]["JSD_ISDEL"] = 1m;
			dt.Rows.Add(id, 5m, 7m, 1m, 1m, 1m, 1m, 1m);
			// The tests expect the non-numeric role to save nothing and return false, which leaves
			// the table's pending changes for the call with "7" to save.
			Console.WriteLine("Update table, role \"7a\": " + dal.Update(dt, "7a") + "; role \"7\": " + dal.Update(dt, "7") + ", now " + dal.GetRecordCount("JSE_ID=7") + " rows");
			string insert = "insert into tb_sys_role_menu (JSD_ID,MNU_ID,JSE_ID) values (" + id + ",{0},7)";
			dal.ExecuteSqlTran(new ArrayList { string.Format(insert, 6), string.Format(insert, 7) });
			Console.WriteLine("ExecuteSqlTran, two inserts: now " + dal.GetRecordCount("JSE_ID=7") + " rows");
			try
			{
				dal.ExecuteSqlTran(new ArrayList { string.Format(insert, 8), string.Format(insert, 6) });
			}
			catch (Exception e)
			{
				Console.WriteLine("ExecuteSqlTran, second insert fails: " + e.Message + "; menu 8 exists: " + dal.Exists(id, 8));
			}
			Console.WriteLine("Delete role 7: " + dal.Delete(7) + ", now " + dal.GetRecordCount("JSE_ID=7") + " rows");
		}
	}
}
