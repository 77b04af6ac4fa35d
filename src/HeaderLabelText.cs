using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;

/// <summary>
/// The header names a user or user group gives the standard fields: Master_Settings row 'Header Label
/// Text' of that user or group, its value the names in field order joined with ";" (e.g.
/// "College;Batch;Degree;Branch;Term", where field 4 is the semester or term).
/// </summary>
public class HeaderLabelText
{
    /// <param name="usercode">the filter on the user or group, e.g. " usercode=5" or " group_code=12"</param>
    public void setLabels(string usercode, ref List<Label> labels, List<byte> fields)
    {
        if (string.IsNullOrEmpty(usercode)) return;
        DataSet result = DAccess2.Fill("select value from Master_Settings where settings='Header Label Text' and" + usercode, "Text", null);
        if (result.Tables[0].Rows.Count == 0) return;
        string[] names = Convert.ToString(result.Tables[0].Rows[0][0]).Split(';');
        for (int i = 0; i < labels.Count; i++)
        {
            if (fields[i] < names.Length && names[fields[i]].Trim() != "")
                labels[i].Text = names[fields[i]].Trim();
        }
    }
}
