/// <summary>
/// Base of the admin pages; customPath2 is the admin root that their links start from.
/// </summary>
public class CustomerPageAction : System.Web.UI.Page
{
    public static string customPath2 = "/manage/";
}
