using System.Collections.Generic;

namespace DravanoDataAccess
{
    /// <summary>Runs a SQL batch as it is; the result is the rows it affected.</summary>
    public class DravanoDirectAccess
    {
        public int insertData(string sql)
        {
            return DAccess2.Execute(sql, "Text", null);
        }
    }

    /// <summary>Runs a stored procedure whose parameters are the dictionary's keys; the result is the rows it affected.</summary>
    public class DravanoStoreAccess
    {
        public int insertData(string procedure, Dictionary<string, string> parameters)
        {
            return DAccess2.Execute(procedure, "sp", parameters);
        }
    }
}
