using System.Data;

/// <summary>The typed data set that loadUserRightsOtCol creates; it holds no tables of its own.</summary>
public class DataSet1 : DataSet
{
}
