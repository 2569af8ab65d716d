/*
 * Reads and writes rows of the Oracle table tb_sys_role_menu, where a row is found by the pair
 * JSD_ID and MNU_ID and also carries a JSE_ID and five numeric flag columns. Each method builds
 * its SQL text in a StringBuilder, binds values as Oracle parameters where it has any, and passes
 * the text to the static DbHelperOra helper. The class keeps no state between calls, so methods
 * can be called in any order. GetList, GetRecordCount and GetListByPage put caller-supplied text
 * straight into the SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OracleClient;
using Maticsoft.DBUtility;//Please add references
using System.Collections;
using System.Globalization;
namespace BELVIDEX.RENVETRO.OracleDAL
{
	/// <summary>
	/// 数据访问类:BDRoleMenuDAL
	/// </summary>
	public class BDRoleMenuDAL:BELVIDEX.RENVETRO.IDAL.IBDRoleMenu
	{
		#region  BasicMethod



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(decimal JSD_ID,decimal MNU_ID)
		{
			// Both key columns must match; the count is turned into a bool by DbHelperOra.Exists.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from tb_sys_role_menu");
			strSql.Append(" where JSD_ID=:JSD_ID and MNU_ID=:MNU_ID ");
			OracleParameter[] parameters = {
					new OracleParameter(":JSD_ID", OracleType.Number,22),
					new OracleParameter(":MNU_ID", OracleType.Number,22)			};
			// Values are set by array index, so they must follow the order in which the parameters
			// were declared above.
			parameters[0].Value = JSD_ID;
			parameters[1].Value = MNU_ID;

			return DbHelperOra.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public bool Add(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into tb_sys_role_menu(");
			strSql.Append("JSD_ID,MNU_ID,JSE_ID,JSD_ISADD,JSD_ISEDIT,JSD_ISDEL,JSD_ISPRINT,JSD_ISOUTPUT)");
			strSql.Append(" values (");
			strSql.Append(":JSD_ID,:MNU_ID,:JSE_ID,:JSD_ISADD,:JSD_ISEDIT,:JSD_ISDEL,:JSD_ISPRINT,:JSD_ISOUTPUT)");
			// The eight parameters follow the column list of the insert, and the assignments below
			// use indexes 0 to 7 in that same order, so the three lists must change together.
			OracleParameter[] parameters = {
					new OracleParameter(":JSD_ID", OracleType.Number,4),
					new OracleParameter(":MNU_ID", OracleType.Number,4),
					new OracleParameter(":JSE_ID", OracleType.Number,4),
					new OracleParameter(":JSD_ISADD", OracleType.Number,4),
					new OracleParameter(":JSD_ISEDIT", OracleType.Number,4),
					new OracleParameter(":JSD_ISDEL", OracleType.Number,4),
					new OracleParameter(":JSD_ISPRINT", OracleType.Number,4),
					new OracleParameter(":JSD_ISOUTPUT", OracleType.Number,4)};
			parameters[0].Value = model.JSD_ID;
			parameters[1].Value = model.MNU_ID;
			parameters[2].Value = model.JSE_ID;
			parameters[3].Value = model.JSD_ISADD;
			parameters[4].Value = model.JSD_ISEDIT;
			parameters[5].Value = model.JSD_ISDEL;
			parameters[6].Value = model.JSD_ISPRINT;
			parameters[7].Value = model.JSD_ISOUTPUT;

			// Returns true when at least one row was inserted and false when the helper reports
			// zero rows.
			int rows=DbHelperOra.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public bool Update(BELVIDEX.RENVETRO.Model.BDRoleMenuModel model)
		{
			// Only JSE_ID and the five flags are changed; JSD_ID and MNU_ID locate the row, so an
			// unknown pair changes nothing and returns false rather than inserting.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update tb_sys_role_menu set ");
			strSql.Append("JSE_ID=:JSE_ID,");
			strSql.Append("JSD_ISADD=:JSD_ISADD,");
			strSql.Append("JSD_ISEDIT=:JSD_ISEDIT,");
			strSql.Append("JSD_ISDEL=:JSD_ISDEL,");
			strSql.Append("JSD_ISPRINT=:JSD_ISPRINT,");
			strSql.Append("JSD_ISOUTPUT=:JSD_ISOUTPUT");
			strSql.Append(" where JSD_ID=:JSD_ID and MNU_ID=:MNU_ID ");
			// Here the two key parameters come last, at indexes 6 and 7, unlike Add where they
			// come first.
			OracleParameter[] parameters = {
					new OracleParameter(":JSE_ID", OracleType.Number,4),
					new OracleParameter(":JSD_ISADD", OracleType.Number,4),
					new OracleParameter(":JSD_ISEDIT", OracleType.Number,4),
					new OracleParameter(":JSD_ISDEL", OracleType.Number,4),
					new OracleParameter(":JSD_ISPRINT", OracleType.Number,4),
					new OracleParameter(":JSD_ISOUTPUT", OracleType.Number,4),
					new OracleParameter(":JSD_ID", OracleType.Number,4),
					new OracleParameter(":MNU_ID", OracleType.Number,4)};
			parameters[0].Value = model.JSE_ID;
			parameters[1].Value = model.JSD_ISADD;
			parameters[2].Value = model.JSD_ISEDIT;
			parameters[3].Value = model.JSD_ISDEL;
			parameters[4].Value = model.JSD_ISPRINT;
			parameters[5].Value = model.JSD_ISOUTPUT;
			parameters[6].Value = model.JSD_ID;
			parameters[7].Value = model.MNU_ID;

			int rows=DbHelperOra.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public bool Delete(decimal JSD_ID,decimal MNU_ID)
		{
			
			// Returns false when no row has this pair.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_sys_role_menu ");
			strSql.Append(" where JSD_ID=:JSD_ID and MNU_ID=:MNU_ID ");
			OracleParameter[] parameters = {
					new OracleParameter(":JSD_ID", OracleType.Number,22),
					new OracleParameter(":MNU_ID", OracleType.Number,22)			};
			parameters[0].Value = JSD_ID;
			parameters[1].Value = MNU_ID;

			int rows=DbHelperOra.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public BELVIDEX.RENVETRO.Model.BDRoleMenuModel GetModel(decimal JSD_ID,decimal MNU_ID)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select JSD_ID,MNU_ID,JSE_ID,JSD_ISADD,JSD_ISEDIT,JSD_ISDEL,JSD_ISPRINT,JSD_ISOUTPUT from tb_sys_role_menu ");
			strSql.Append(" where JSD_ID=:JSD_ID and MNU_ID=:MNU_ID ");
			OracleParameter[] parameters = {
					new OracleParameter(":JSD_ID", OracleType.Number,22),
					new OracleParameter(":MNU_ID", OracleType.Number,22)			};
			parameters[0].Value = JSD_ID;
			parameters[1].Value = MNU_ID;

			// The model is created before the query but is returned only when a row comes back;
			// otherwise the result is null.
			BELVIDEX.RENVETRO.Model.BDRoleMenuModel model=new BELVIDEX.RENVETRO.Model.BDRoleMenuModel();
			DataSet ds=DbHelperOra.Query(strSql.ToString(),parameters);
			// Only the first returned row is read.
			if(ds.Tables[0].Rows.Count>0)
			{
				// DBNull.ToString() gives an empty string, so a NULL column is skipped and the
				// property keeps its default value; a stored 1 becomes "1" and then 1m.
				if(ds.Tables[0].Rows[0]["JSD_ID"]!=null && ds.Tables[0].Rows[0]["JSD_ID"].ToString()!="")
				{
					model.JSD_ID=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["MNU_ID"]!=null && ds.Tables[0].Rows[0]["MNU_ID"].ToString()!="")
				{
					model.MNU_ID=decimal.Parse(ds.Tables[0].Rows[0]["MNU_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSE_ID"]!=null && ds.Tables[0].Rows[0]["JSE_ID"].ToString()!="")
				{
					model.JSE_ID=decimal.Parse(ds.Tables[0].Rows[0]["JSE_ID"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSD_ISADD"]!=null && ds.Tables[0].Rows[0]["JSD_ISADD"].ToString()!="")
				{
					model.JSD_ISADD=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ISADD"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSD_ISEDIT"]!=null && ds.Tables[0].Rows[0]["JSD_ISEDIT"].ToString()!="")
				{
					model.JSD_ISEDIT=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ISEDIT"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSD_ISDEL"]!=null && ds.Tables[0].Rows[0]["JSD_ISDEL"].ToString()!="")
				{
					model.JSD_ISDEL=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ISDEL"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSD_ISPRINT"]!=null && ds.Tables[0].Rows[0]["JSD_ISPRINT"].ToString()!="")
				{
					model.JSD_ISPRINT=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ISPRINT"].ToString());
				}
				if(ds.Tables[0].Rows[0]["JSD_ISOUTPUT"]!=null && ds.Tables[0].Rows[0]["JSD_ISOUTPUT"].ToString()!="")
				{
					model.JSD_ISOUTPUT=decimal.Parse(ds.Tables[0].Rows[0]["JSD_ISOUTPUT"].ToString());
				}
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			// A strWhere that is empty or only whitespace returns the whole table; otherwise it is
			// appended after " where " as written, and a null strWhere throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
			strSql.Append(" FROM tb_sys_role_menu ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOra.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetRecordCount(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) FROM tb_sys_role_menu ");
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// A null result from GetSingle is reported as 0; anything else goes through
			// Convert.ToInt32.
			object obj = DbHelperOra.GetSingle(strSql.ToString());
			if (obj == null)
			{
				return 0;
			}
			else
			{
				return Convert.ToInt32(obj);
			}
		}
		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetListByPage(string strWhere, string orderby, int startIndex, int endIndex)
		{
			// ROW_NUMBER numbers the filtered rows from 1 in the chosen order, and the outer query
			// keeps RN from startIndex to endIndex inclusive, so 11 and 20 give the eleventh to
			// twentieth rows. The numbering comes from "T." followed by orderby, so orderby must
			// start with a column of the table, for example "MNU_ID desc". When orderby is blank,
			// MNU_ID descending is used, and a null orderby or strWhere throws on Trim.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("SELECT * FROM ( ");
			strSql.Append(" SELECT ROW_NUMBER() OVER (");
			if (!string.IsNullOrEmpty(orderby.Trim()))
			{
				strSql.Append("order by T." + orderby );
			}
			else
			{
				strSql.Append("order by T.MNU_ID desc");
			}
			strSql.Append(")AS RN, T.*  from tb_sys_role_menu T ");
			if (!string.IsNullOrEmpty(strWhere.Trim()))
			{
				strSql.Append(" WHERE " + strWhere);
			}
			strSql.Append(" ) TT");
			// The two indexes are written into the SQL text as numbers, not bound as parameters.
			strSql.AppendFormat(" WHERE TT.RN between {0} and {1}", startIndex, endIndex);
			return DbHelperOra.Query(strSql.ToString());
		}

		/// <summary>
		/// 获得下一个ID
		/// </summary>
		public int GetNextID()
		{
			// The column JSD_ID and the table name are passed to the helper, and the helper
			// computes the value that is returned.
			return DbHelperOra.GetMaxID("JSD_ID", "tb_sys_role_menu"); 
		}
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 更新数据
		/// </summary>
		public bool Update(DataTable dt,string JSE_ID)
		{
			decimal roleId;
			// Text that is not a number returns false without touching the database;
			// NumberStyles.Number accepts group separators, so "1,000" becomes 1000.
			if (!decimal.TryParse(JSE_ID, NumberStyles.Number, CultureInfo.InvariantCulture, out roleId))
			{
				return false;
			}
			// The parsed value is written back in invariant form, so "1,000" yields "WHERE
			// jse_id=1000"; this select names the rows and columns that UpdateTableBySql works
			// with for dt.
			string sql="SELECT JSD_ID,MNU_ID,JSE_ID,JSD_ISADD,JSD_ISEDIT,JSD_ISDEL,JSD_ISPRINT,JSD_ISOUTPUT FROM tb_sys_role_menu WHERE jse_id="+roleId.ToString(CultureInfo.InvariantCulture);
			return Maticsoft.DBUtility.DbHelperOra.UpdateTableBySql(dt,sql);
		}

		/// <summary>
		/// 根据角色表主键删除所有相关的角色菜单
		/// </summary>
		public bool Delete(int  JSE_ID)
		{
			
			// Removes every row of the given JSE_ID and not one key pair; it returns false when
			// that JSE_ID had no rows.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from tb_sys_role_menu ");
			strSql.Append(" where JSE_ID=:JSE_ID ");
			OracleParameter[] parameters = {
					new OracleParameter(":JSE_ID", OracleType.Int32)	};
			parameters[0].Value = JSE_ID;
			int rows=DbHelperOra.ExecuteSql(strSql.ToString(),parameters);
			if (rows > 0)
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		//事务处理
		public void ExecuteSqlTran(ArrayList alSQL)
		{
			// The list is handed to DbHelperOra.ExecuteSqlTran unchanged, and nothing is returned
			// to the caller.
			DbHelperOra.ExecuteSqlTran(alSQL);
		}
		#endregion  ExtensionMethod
	}
}
