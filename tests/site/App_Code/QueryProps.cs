using System.ComponentModel;
using System.Web.UI;

// Sets the properties of a test page's controls from its query string:
// ?v.LeftPanel.WidthMin=100 sets WidthMin on the LeftPanel of the control with ID "v".
public static class QueryProps
{
    public static void Apply(Page page)
    {
        foreach (string key in page.Request.QueryString.AllKeys)
        {
            string[] path = key.Split('.');
            object target = page.FindControl(path[0]);
            if (target == null || path.Length < 2)
                continue;
            for (int i = 1; i < path.Length - 1; i++)
                target = TypeDescriptor.GetProperties(target)[path[i]].GetValue(target);
            PropertyDescriptor property = TypeDescriptor.GetProperties(target)[path[path.Length - 1]];
            property.SetValue(target, property.Converter.ConvertFromInvariantString(page.Request.QueryString[key]));
        }
    }
}
