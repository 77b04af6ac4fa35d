using System.Linq;
using System.Web.UI.WebControls;

public class ReuasableMethods
{
    /// <summary>The values of the ticked items joined with "','", for a query's quoted IN list.</summary>
    public string GetSelectedItemsValueAsString(CheckBoxList list)
    {
        return string.Join("','", list.Items.Cast<ListItem>().Where(item => item.Selected).Select(item => item.Value));
    }
}
