using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Security.Cryptography;

namespace BraraTec
{
    /// <summary>
    /// 字符处理 LANRODEX
    /// </summary>
    class StringUtil
    {
        /// <summary>
        /// 字符加密
        /// </summary>
        /// <param name="Content">字符串</param>
        /// <param name="key">字符对应key</param>
        /// <param name="iv">向量</param>
        /// <returns>返回加密字符串</returns>
        public static string EncryptData(string Content, byte[] key, byte[] iv)
        {
            string EncryptData = "";
            byte[] btKey = key;

            byte[] btIV = iv;

            byte[] inputByteArray = ConvertStringToByteArray(Content);

            MemoryStream mStream = new MemoryStream();

            TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();

            CryptoStream cStream = new CryptoStream(mStream, tdsp.CreateEncryptor(btKey, btIV), CryptoStreamMode.Write);

            cStream.Write(inputByteArray, 0, inputByteArray.Length);

            cStream.FlushFinalBlock();

            byte[] btResult = mStream.ToArray();

            EncryptData = ConvertByteArrayToVisualString(btResult);
            return EncryptData;
        }


        /// <summary>
        /// 字符解密
        /// </summary>
        /// <param name="Content">字符串</param>
        /// <param name="key">字符对应key</param>
        /// <param name="iv">向量</param>
        /// <returns>返回解密字符串</returns>
        public static string DecryptData(string Content, byte[] key, byte[] iv)
        {
            string DecryptData = "";
            byte[] btKey = key;

            byte[] btIV = iv;

            byte[] inputByteArray = ConvertVisualStringToByteArray(Content);

            MemoryStream mStream = new MemoryStream(inputByteArray);

            MemoryStream ms = new MemoryStream();

            TripleDESCryptoServiceProvider tdsp = new TripleDESCryptoServiceProvider();

            CryptoStream cStream = new CryptoStream(mStream, tdsp.CreateDecryptor(btKey, btIV), CryptoStreamMode.Read);
            int r = -1;

            do
            {
                r = cStream.ReadByte();
                if (r != -1)
                {
                    ms.WriteByte((byte)r);
                }
            } while (r != -1);

            byte[] btResult = ms.ToArray();

            DecryptData = ConvertByteArrayToString(btResult);
            return DecryptData;
        }

        /// <summary>
        /// 将string 转化为字节数组
        /// </summary>
        /// <param name="sContent"></param>
        /// <returns></returns>
        public static byte[] ConvertStringToByteArray(string sContent)
        {
            return Encoding.GetEncoding(0).GetBytes(sContent);
        }
        /// <summary>
        /// 将字节数组转化为字符串
        /// </summary>
        /// <param name="bContent"></param>
        /// <returns></returns>
        public static string ConvertByteArrayToString(byte[] bContent)
        {
            return Encoding.GetEncoding(0).GetString(bContent);
        }
        /// <summary>
        /// 将字节数组转化为可视字符串
        /// </summary>
        /// <param name="bContent"></param>
        /// <returns></returns>
        public static string ConvertByteArrayToVisualString(byte[] bContent)
        {
            return BitConverter.ToString(bContent).Replace("-", "");

        }
        /// <summary>
        /// 将string转为可视字符串
        /// </summary>
        /// <param name="sContent"></param>
        /// <returns></returns>
        public static string ConvertStringToVisualString(string sContent)
        {
            return ConvertByteArrayToVisualString(ConvertStringToByteArray(sContent));
        }
        /// <summary>
        /// 将可视字符串转化为字节数组
        /// </summary>
        /// <param name="sContent"></param>
        /// <returns></returns>
        public static byte[] ConvertVisualStringToByteArray(string sContent)
        {
            if (sContent.Length % 2 != 0)
            {
                throw new ArgumentException("参数错误,不是合法的字符串,长度必须为2的倍数!");
            }
            int iLen = sContent.Length / 2;
            byte[] rtnBytes = new byte[iLen];
            for (int i = 0; i < iLen; i++)
            {
                rtnBytes[i] = Convert.ToByte(sContent.Substring(i * 2, 2), 16);
            }
            return rtnBytes;
        }

        /// <summary>
        /// 将可视字符串转化为string
        /// </summary>
        /// <param name="sContent"></param>
        /// <returns></returns>
        public static string ConvertVisualStringToString(string sContent)
        {
            return ConvertByteArrayToString(ConvertVisualStringToByteArray(sContent));
        }


        /// <summary>
        /// ISD解密字符
        /// </summary>
        /// <param name="str">字符串</param>
        /// <returns>解密后字符</returns>
        public static string strDecrypt(string str)
        {
            //解密
            try
            {
                //解密
                str = DecryptData(str, ConvertVisualStringToByteArray("325A0BC28096A14ED8B2DC125705D711721BD85150DB9A6B"), ConvertVisualStringToByteArray("4474F8D38D78C460"));
                return str;
            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// ISD加密字符串
        /// </summary>
        /// <param name="str">待加密字符串</param>
        /// <returns>加密后字符串</returns>
        public static string strEncode(string str)
        {
            //加密
            try
            {
                //加密
                byte[] byteKey = ConvertVisualStringToByteArray("325A0BC28096A14ED8B2DC125705D711721BD85150DB9A6B");
                byte[] byteIV = ConvertVisualStringToByteArray("4474F8D38D78C460");
                str = EncryptData(str, byteKey, byteIV);
                return str;
            }
            catch
            {
                return "";
            }
        }
    }
}
