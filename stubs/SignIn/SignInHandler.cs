// Stand-in for the product's sign-in, which is not part of this code: signin.axd?user=USERID looks
// the user id up in usermaster, puts usercode and group_code (a member's "7;1" gives its group, 7)
// into the session as the real sign-in would, and opens the Security Settings page. It checks no password.
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;

namespace SignIn
{
    public class SignInHandler : IHttpHandler, IRequiresSessionState
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string user = context.Request["user"];
            string message = "";
            if (!string.IsNullOrEmpty(user))
            {
                Hashtable parameters = new Hashtable();
                parameters["user"] = user;
                DataSet found = new DAccess2().select_method("select user_code,group_code from usermaster where user_id=@user", parameters, "Text");
                if (found.Tables[0].Rows.Count > 0)
                {
                    context.Session["usercode"] = found.Tables[0].Rows[0]["user_code"].ToString();
                    context.Session["group_code"] = found.Tables[0].Rows[0]["group_code"].ToString().Split(';')[0];
                    context.Response.Redirect("financemod/securitysettings.aspx");
                    return;
                }
                message = "<p>No such user.</p>";
            }
            context.Response.ContentType = "text/html";
            context.Response.Write("<!DOCTYPE html><html><body><form method=\"get\">" + message
                + "<label>User ID <input name=\"user\" /></label> <input type=\"submit\" value=\"Sign in\" /></form></body></html>");
        }
    }
}
