using System;
using System.Web;
using System.Web.Services;
using System.IO;
using Microsoft.Win32;
using System.Security.Cryptography;

namespace BraraTec
{
    /// <summary>
    /// EnterpriseService 的摘要说明
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    public class EnterpriseService : System.Web.Services.WebService
    {
        [WebMethod]
        public string GetEnterpriseInfo()
        {
            //定义一个返回值
            string strEnterpriseInfo=string.Empty;
            //获取当前U8安装路径
            string strU8InstallPath = GetU8InstallPath();
            //如果不为空，则赋值
            if (strU8InstallPath != string.Empty)
            {
                //拼接路径
                string fileName = strU8InstallPath + "\\Cache\\lanroDex\\EnterpriseInfo.txt";
                //是否存在
                if (File.Exists(fileName))
                {
                    //读取文件内容
                    strEnterpriseInfo = File.ReadAllText(fileName);
                    //字符解码
                    string str = StringUtil.strDecrypt(strEnterpriseInfo);
                    //读取数据
                    string[] Values = str.Split('|');
                    if (Values != null && Values.Length == 4)
                    {
                        //获取文件最后一次写入时间
                        TimeSpan WriteTime = new TimeSpan(DateTime.Parse(Values[3]).Ticks);
                        //获取当前时间
                        TimeSpan Now = new TimeSpan(DateTime.Now.Date.Ticks);
                        //判断最后一次写入时间与当前时间
                        TimeSpan TS = WriteTime.Subtract(Now).Duration();
                        //判断是否大于90天
                        if (TS.Days > 90)
                        {
                            strEnterpriseInfo = string.Empty;
                        }
                        else
                        {
                            strEnterpriseInfo = StringUtil.strEncode(Values[0] + "|" + Values[1] + "|" + Values[2]);
                        }
                    }
                    else
                    {
                        strEnterpriseInfo = string.Empty;
                    }
                }
            }
            return strEnterpriseInfo;
        }

        [WebMethod]
        public void WriteToFile(string strInfo)
        {
            lock (this)
            {
                //获取当前U8安装路径
                string strU8InstallPath = GetU8InstallPath();
                //为空则返回
                if (strU8InstallPath == string.Empty)
                {
                    return;
                }
                string strPath = strU8InstallPath + "\\Cache\\lanroDex";
                string fileName = strU8InstallPath + "\\Cache\\lanroDex\\EnterpriseInfo.txt";
                try
                {
                    //判断文件夹是否已存在
                    if (!Directory.Exists(strPath))
                    {
                        //创建文件夹
                        Directory.CreateDirectory(strPath);
                    }
                    //写入数据
                    File.WriteAllText(fileName, StringUtil.strEncode(StringUtil.strDecrypt(strInfo) + "|" + DateTime.Now.Date.ToShortDateString()));
                }
                catch
                {
                    //写入失败
                }
            }
        }

        private string GetU8InstallPath()
        {
            string u8Path = string.Empty;

            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Ufsoft\WF\V8.700\Install\CurrentInstPath");
            if (key != null)
            {
                u8Path = key.GetValue("").ToString();
            }
            return u8Path;
        }
    }
}
