using System.Web;
using System.Web.Services;
using UFSoft.U8.Framework.Login.UI;


namespace BraraTec
{
    /// <summary>
    /// AdminLoginService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class AdminLoginService : System.Web.Services.WebService
    {
        [WebMethod]
        public bool IsU8Admin(string loginPwd, string appServer)
        {
            clsLogin LoginAdmin = new clsLogin();
            if (LoginAdmin.login("AA", "admin", loginPwd, appServer, " ", "#@#", ""))
            {
                //管理账套登录成功
                return true;
            }
            else
            {
                //管理账套登录失败
                return false;
            }
        }
    }
}
