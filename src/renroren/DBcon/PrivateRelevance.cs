/*
 * UpdateInfo collects column/value pairs, BuildUpdate turns them into a SET list of numbered
 * placeholders, and Update sends "update [table] set ... where id=@id" through DBHelper.Update.
 * DeleteInfo removes one row by id through the same path.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace renroren.DBcon.PrivateRelevance
{
    /// <summary>
    /// 按 id 更新一行，各列的值作为参数
    /// </summary>
    public class UpdateInfo
    {
        private readonly List<SqlParameter> values = new List<SqlParameter>();
        private string sets = "";

        public UpdateInfo AddColumnSqeValue(string column, object value)
        {
            values.Add(new SqlParameter(column, value));
            return this;
        }

        public string BuildUpdate()
        {
            List<string> list = new List<string>();
            for (int i = 0; i < values.Count; i++)
            {
                // The column text is stored as the parameter name and is used only here. For
                // example, columns name and age give "[name]=@v0,[age]=@v1", and Update binds
                // their values to @v0 and @v1 in the same order.
                list.Add("[" + values[i].ParameterName + "]=@v" + i);
            }
            sets = string.Join(",", list);
            return sets;
        }

        /// <summary>
        /// Call BuildUpdate first, because sets is filled only there. Without that call the SET
        /// list is empty, and columns added after the last BuildUpdate get parameters but no SET
        /// entry.
        /// </summary>
        public int Update(string table, int id)
        {
            List<SqlParameter> sps = new List<SqlParameter>();
            for (int i = 0; i < values.Count; i++)
            {
                sps.Add(new SqlParameter("@v" + i, values[i].Value));
            }
            sps.Add(new SqlParameter("@id", id));
            return DBUntiy.DBHelper.Update("update [" + table + "] set " + sets + " where id=@id", sps.ToArray());
        }
    }

    public class DeleteInfo
    {
        public int DeleteById(int id, string table)
        {
            return DBUntiy.DBHelper.Update("delete from [" + table + "] where id=@id", new[] { new SqlParameter("@id", id) });
        }
    }
}
