// 替身：代替 U8 的登录组件 UFSoft.U8.Framework.Login.UI.clsLogin（U8 应用服务器的登录），
// 只有 AdminLoginService 调用的 login 方法。部署时换成 U8 自带的 UFSoft.U8.Framework.Login.UI.dll。
// 设置：环境变量 U8_LOGIN_SERVER（应用服务器）和 U8_LOGIN_PASSWORD（密码）；
// 服务器和密码都与之相同时登录成功，否则（或未设置时）失败。
using System;

namespace UFSoft.U8.Framework.Login.UI
{
    public class clsLogin
    {
        public bool login(string accountSet, string userName, string password, string appServer, string spare, string marker, string extra)
        {
            string server = Environment.GetEnvironmentVariable("U8_LOGIN_SERVER");
            string pwd = Environment.GetEnvironmentVariable("U8_LOGIN_PASSWORD");
            return server != null && pwd != null && server == appServer && pwd == password;
        }
    }
}
