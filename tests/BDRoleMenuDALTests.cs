/*
 * Checks each operation of the role-menu data access class against the database on rows of role
 * 900. Each test clears that role, draws one JSD_ID and adds records under it through the helper.
 * It then compares whole rows through Fields, or menu orders through Menus.
 */
using System;
using System.Collections;
using System.Data;
using BELVIDEX.RENVETRO.IDAL;
using BELVIDEX.RENVETRO.Model;
using BELVIDEX.RENVETRO.OracleDAL;
using Xunit;
namespace Backend.Tests
{
	/// <summary>
	/// The jobs of BDRoleMenuDAL on the database, on the rows of role 900; one class, so that they run one at a time
	/// </summary>
	public class BDRoleMenuDALTests
	{
		private const int Role = 900;
		private readonly IBDRoleMenu dal = new BDRoleMenuDAL();
		private readonly decimal id;

		/// <summary>
		/// xUnit builds a new instance for each test, so every test starts with no role 900 rows
		/// and an ID one past the greatest JSD_ID left.
		/// </summary>
		public BDRoleMenuDALTests()
		{
			dal.Delete(Role);
			id = dal.GetNextID();
		}

		/// <summary>
		/// The flags 1 to 5 all differ, so two columns read in swapped places show up as a mismatch
		/// in Fields.
		/// </summary>
		private bool Add(decimal MNU_ID)
		{
			return dal.Add(new BDRoleMenuModel { JSD_ID = id, MNU_ID = MNU_ID, JSE_ID = Role, JSD_ISADD = 1, JSD_ISEDIT = 2, JSD_ISDEL = 3, JSD_ISPRINT = 4, JSD_ISOUTPUT = 5 });
		}

		private static decimal[] Fields(BDRoleMenuModel m)
		{
			return new[] { m.JSD_ID, m.MNU_ID, m.JSE_ID, m.JSD_ISADD, m.JSD_ISEDIT, m.JSD_ISDEL, m.JSD_ISPRINT, m.JSD_ISOUTPUT };
		}

		private decimal[] Menus(DataSet ds)
		{
			DataRowCollection rows = ds.Tables[0].Rows;
			decimal[] menus = new decimal[rows.Count];
			for (int i = 0; i < rows.Count; i++) menus[i] = (decimal)rows[i]["MNU_ID"];
			return menus;
		}

		[Fact]
		public void AddExistsAndGetModelReadEveryField()
		{
			Assert.True(Add(1));
			Assert.True(dal.Exists(id, 1));
			Assert.False(dal.Exists(id, 2));
			Assert.Equal(new decimal[] { id, 1, Role, 1, 2, 3, 4, 5 }, Fields(dal.GetModel(id, 1)));
			Assert.Null(dal.GetModel(id, 2));
		}

		[Fact]
		public void UpdateChangesRoleAndFlagsOfThatRecordOnly()
		{
			Add(1);
			Add(2);
			Assert.True(dal.Update(new BDRoleMenuModel { JSD_ID = id, MNU_ID = 1, JSE_ID = Role, JSD_ISADD = 6, JSD_ISEDIT = 7, JSD_ISDEL = 8, JSD_ISPRINT = 9, JSD_ISOUTPUT = 10 }));
			Assert.Equal(new decimal[] { id, 1, Role, 6, 7, 8, 9, 10 }, Fields(dal.GetModel(id, 1)));
			Assert.Equal(new decimal[] { id, 2, Role, 1, 2, 3, 4, 5 }, Fields(dal.GetModel(id, 2)));
			// No record (id, 3) exists, so nothing is updated and false is expected.
			Assert.False(dal.Update(new BDRoleMenuModel { JSD_ID = id, MNU_ID = 3 }));
		}

		[Fact]
		public void DeleteRemovesOneRecordAndIsFalseWhereThereIsNone()
		{
			Add(1);
			Add(2);
			Assert.True(dal.Delete(id, 1));
			Assert.False(dal.Exists(id, 1));
			Assert.True(dal.Exists(id, 2));
			Assert.False(dal.Delete(id, 1));
		}

		[Fact]
		public void GetListAndGetRecordCountTakeTheFilter()
		{
			Add(1);
			Add(2);
			Assert.Equal(new decimal[] { 2 }, Menus(dal.GetList("JSE_ID=" + Role + " and MNU_ID=2")));
			Assert.Equal(2, dal.GetRecordCount("JSE_ID=" + Role));
			// A blank filter and an empty one are both expected to mean no condition, so the count
			// equals the full list.
			Assert.Equal(dal.GetRecordCount(" "), dal.GetList("").Tables[0].Rows.Count);
			Assert.True(dal.GetRecordCount("") >= 2);
		}

		[Fact]
		public void GetListByPageOrdersByMenuDescendingByDefaultWithinItsBounds()
		{
			Add(1);
			Add(2);
			Add(3);
			// With no order given, the expected order is MNU_ID descending: 3, 2, 1. Rows 1 to 2,
			// counted from 1 with both ends included, give 3 and 2.
			Assert.Equal(new decimal[] { 3, 2 }, Menus(dal.GetListByPage("JSE_ID=" + Role, "", 1, 2)));
			// Ascending by MNU_ID gives 1, 2, 3, and rows 2 to 3 give 2 and 3.
			Assert.Equal(new decimal[] { 2, 3 }, Menus(dal.GetListByPage("JSE_ID=" + Role, "MNU_ID", 2, 3)));
		}

		[Fact]
		public void GetNextIDFollowsTheGreatestJSD_ID()
		{
			Add(1);
			// Add stored id as the greatest JSD_ID, so the next ID is id plus 1.
			Assert.Equal(id + 1, dal.GetNextID());
		}

		[Fact]
		public void UpdateDataTableSavesAddedChangedAndDeletedRowsOfANumericRole()
		{
			Add(1);
			Add(2);
			DataTable dt = dal.GetList("JSE_ID=" + Role).Tables[0];
			dt.Select("MNU_ID=1")[0]["JSD_ISADD"] = 0m;
			dt.Select("MNU_ID=2")[0].Delete();
			dt.Rows.Add(id, 3m, Role, 1m, 1m, 1m, 1m, 1m);
			// A non-numeric role is expected to save nothing. The checks after it confirm the
			// database is unchanged, while dt keeps its pending changes for the numeric call.
			Assert.False(dal.Update(dt, "abc"));
			Assert.Equal(1, dal.GetModel(id, 1).JSD_ISADD);
			Assert.True(dal.Exists(id, 2));
			Assert.False(dal.Exists(id, 3));
			Assert.True(dal.Update(dt, Role.ToString()));
			Assert.Equal(0, dal.GetModel(id, 1).JSD_ISADD);
			Assert.False(dal.Exists(id, 2));
			Assert.True(dal.Exists(id, 3));
		}

		[Fact]
		public void DeleteRoleRemovesAllItsRecords()
		{
			Add(1);
			Add(2);
			Assert.True(dal.Delete(Role));
			Assert.Equal(0, dal.GetRecordCount("JSE_ID=" + Role));
			Assert.False(dal.Delete(Role));
		}

		[Fact]
		public void ExecuteSqlTranAppliesAllOrNone()
		{
			string insert = "insert into tb_sys_role_menu (JSD_ID,MNU_ID,JSE_ID) values (" + id + ",{0}," + Role + ")";
			dal.ExecuteSqlTran(new ArrayList { string.Format(insert, 1), string.Format(insert, 2) });
			Assert.Equal(2, dal.GetRecordCount("JSE_ID=" + Role));
			// The second insert repeats (id, 1) and is expected to fail, and menu 3 from the same
			// batch must then be absent.
			Assert.ThrowsAny<Exception>(() => dal.ExecuteSqlTran(new ArrayList { string.Format(insert, 3), string.Format(insert, 1) }));
			Assert.False(dal.Exists(id, 3));
		}
	}
}
