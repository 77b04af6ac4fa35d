using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

/// <summary>
/// The page's data access: plain ADO.NET on the provider and connection string that web.config names
/// ("ErpDatabase"). Each call opens its own connection and closes it before it returns.
/// </summary>
public class DAccess2
{
    internal static DbConnection OpenConnection()
    {
        ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings["ErpDatabase"];
        DbConnection connection = DbProviderFactories.GetFactory(settings.ProviderName).CreateConnection();
        connection.ConnectionString = settings.ConnectionString;
        connection.Open();
        return connection;
    }

    /// <summary>"sp" runs the named stored procedure; any other type runs the text as SQL.</summary>
    internal static DbCommand CreateCommand(DbConnection connection, string sql, string type, IDictionary parameters)
    {
        DbCommand command = connection.CreateCommand();
        command.CommandText = sql;
        command.CommandType = string.Equals(type, "sp", StringComparison.OrdinalIgnoreCase) ? CommandType.StoredProcedure : CommandType.Text;
        if (parameters != null)
        {
            foreach (DictionaryEntry entry in parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = "@" + entry.Key;
                parameter.Value = entry.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
        }
        return command;
    }

    internal static DataSet Fill(string sql, string type, IDictionary parameters)
    {
        using (DbConnection connection = OpenConnection())
        using (DbCommand command = CreateCommand(connection, sql, type, parameters))
        using (DbDataReader reader = command.ExecuteReader())
        {
            DataSet result = new DataSet();
            while (!reader.IsClosed)
            {
                DataTable table = new DataTable();
                table.Load(reader);
                result.Tables.Add(table);
            }
            return result;
        }
    }

    /// <summary>Rows affected by the statements that ran.</summary>
    internal static int Execute(string sql, string type, IDictionary parameters)
    {
        using (DbConnection connection = OpenConnection())
        using (DbCommand command = CreateCommand(connection, sql, type, parameters))
        {
            return command.ExecuteNonQuery();
        }
    }

    public DataSet select_method_wo_parameter(string sql, string type)
    {
        return Fill(sql, type, null);
    }

    public DataSet select_method(string sql, Hashtable parameters, string type)
    {
        return Fill(sql, type, parameters);
    }

    public int update_method_wo_parameter(string sql, string type)
    {
        return Execute(sql, type, null);
    }

    public int insert_method(string sql, Hashtable parameters, string type)
    {
        return Execute(sql, type, parameters);
    }

    /// <summary>The first column of the first row as text; "0" when the query gives no row.</summary>
    public string GetFunction(string sql)
    {
        DataSet result = Fill(sql, "Text", null);
        return result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 ? Convert.ToString(result.Tables[0].Rows[0][0]) : "0";
    }

    /// <summary>The first column of the first row as text; "" when the query gives no row.</summary>
    public string GetFunctionv(string sql)
    {
        DataSet result = Fill(sql, "Text", null);
        return result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 ? Convert.ToString(result.Tables[0].Rows[0][0]) : "";
    }

    /// <summary>Every batch year that registered students hold, newest first (column batch_year).</summary>
    public DataSet BindBatch()
    {
        return Fill("select distinct batch_year from Registration where batch_year<>'' and batch_year<>'-1' order by batch_year desc", "Text", null);
    }

    /// <summary>
    /// The departments (dept_name, degree_code) of the college's degrees under the comma-joined course
    /// ids, limited to the degrees that the signed-in user, or the user's group when singleuser is not
    /// "True", holds in DeptPrivilages.
    /// </summary>
    public DataSet BindBranchMultiple(string singleuser, string group_user, string course_ids, string college_code, string usercode)
    {
        Hashtable parameters = new Hashtable();
        parameters["college"] = college_code;
        parameters["owner"] = singleuser == "True" ? usercode : group_user;
        List<string> names = new List<string>();
        foreach (string id in course_ids.Split(','))
        {
            names.Add("@course" + names.Count);
            parameters["course" + (names.Count - 1)] = id.Trim();
        }
        string owner = singleuser == "True" ? "dp.user_code" : "dp.group_code";
        string sql = "select distinct dt.dept_name,dg.degree_code from Degree dg,Department dt,DeptPrivilages dp where dg.Dept_Code=dt.Dept_Code and dp.degree_code=dg.Degree_Code and dg.college_code=@college and "
            + owner + "=@owner and dg.Course_Id in (" + string.Join(",", names) + ") order by dt.dept_name";
        return Fill(sql, "Text", parameters);
    }

    /// <summary>
    /// The fee categories (TextVal, TextCode) of the college: TextVal rows of textvaltable with
    /// TextCriteria 'FEECA'. categorycode gets their codes joined with ",". usercodes is not needed
    /// to list them.
    /// </summary>
    public DataSet loadFeecategory(string college_code, string usercodes, ref string categorycode)
    {
        Hashtable parameters = new Hashtable();
        parameters["college"] = college_code;
        DataSet result = Fill("select TextVal,TextCode from textvaltable where TextCriteria='FEECA' and college_code=@college order by TextCode", "Text", parameters);
        List<string> codes = new List<string>();
        foreach (DataRow row in result.Tables[0].Rows)
        {
            codes.Add(Convert.ToString(row["TextCode"]));
        }
        categorycode = string.Join(",", codes);
        return result;
    }

    /// <summary>Reports an error caught by the page. No mail server is set up, so it goes to the trace log; it never throws.</summary>
    public void sendErrorMail(Exception ex, string college_code, string page)
    {
        try
        {
            Trace.TraceError("{0} (college {1}): {2}", page, college_code, ex);
        }
        catch
        {
        }
    }
}
