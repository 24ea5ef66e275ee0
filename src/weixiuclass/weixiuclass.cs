/*
 * Builds the repair-record query from optional filters, joining tb_weixiu with tblAdminUser to get
 * the handler's name, and provides a check to run before export. Each filter adds its condition
 * only when set, while all five parameters are always bound; parameters that the SQL does not
 * reference have no effect.
 */
using System;
using System.Data;
using MySqlConnector;

namespace weixiuclass
{
    /// <summary>
    /// 维修查询条件（分类、经手人为0时不限）
    /// </summary>
    public class zichanweixiutable
    {
        public int zichanfenleiid;
        public string zichan;
        public int jingshouren;
        public string shijian1;
        public string shijian2;
    }

    public class zichanweixiutablekit
    {
        /// <summary>
        /// 符合条件的维修记录，九列与导出的表头同序
        /// </summary>
        public DataTable queryzichanweixiu(zichanweixiutable t)
        {
            string sql = "select w.weixiuid as 资产编号,w.guzhangshijian as 故障时间,w.baoxiuyuanyin as 故障原因,w.chuliqingkuang as 故障后处理情况,"
                + "w.jianyixiu as 建议然官方修,w.gouruxinji as 还需购入新机,u.Name as 晶寿人,w.weixiushijian as 处理时间,w.tijiaoren as 提交人"
                + " from tb_weixiu w left join tblAdminUser u on u.ID=w.jingshouren where 1=1";
            // 0 means no filter here, so records with category id 0 cannot be selected on their
            // own.
            if (t.zichanfenleiid != 0) sql += " and w.zichanfenleiid=@zichanfenleiid";
            // The term is bound as a parameter and wrapped in % by the server, so "电脑" matches any
            // zichan that contains it anywhere.
            if (!string.IsNullOrEmpty(t.zichan)) sql += " and w.zichan like concat('%',@zichan,'%')";
            if (t.jingshouren != 0) sql += " and w.jingshouren=@jingshouren";
            // date() drops the time part, so both bounds are whole inclusive days: a fault late in
            // the evening of the shijian2 day is still kept.
            if (!string.IsNullOrEmpty(t.shijian1)) sql += " and date(w.guzhangshijian)>=@shijian1";
            if (!string.IsNullOrEmpty(t.shijian2)) sql += " and date(w.guzhangshijian)<=@shijian2";
            return SqlOperate.DbOperate.getDataTable(sql + " order by w.weixiuid",
                new MySqlParameter("@zichanfenleiid", t.zichanfenleiid), new MySqlParameter("@zichan", t.zichan),
                new MySqlParameter("@jingshouren", t.jingshouren), new MySqlParameter("@shijian1", t.shijian1),
                new MySqlParameter("@shijian2", t.shijian2));
        }
    }

    public class validationexcel
    {
        /// <summary>
        /// 没有维修记录返回"datanull"，查询出错返回"error"，否则"ok"
        /// </summary>
        public static string validate()
        {
            try
            {
                // Any failure, such as a missing table or an unreachable database, returns "error"
                // instead of throwing.
                return Convert.ToInt32(SqlOperate.DbOperate.getDataTable("select count(1) from tb_weixiu").Rows[0][0]) == 0 ? "datanull" : "ok";
            }
            catch (Exception)
            {
                return "error";
            }
        }
    }
}
