using System;
using System.IO;
using Xunit;

namespace BraraTec.Tests
{
    // 注册表（Mono 的文件存储）中 CurrentInstPath 指向一个临时的 U8 安装文件夹
    public class EnterpriseServiceTests
    {
        static readonly string InstallPath;

        static EnterpriseServiceTests()
        {
            string root = Path.Combine(Path.GetTempPath(), "u8test-" + Guid.NewGuid().ToString("N"));
            InstallPath = Path.Combine(root, "U8");
            string key = Path.Combine(root, "registry", "LocalMachine", "software", "ufsoft", "wf", "v8.700", "install", "currentinstpath");
            Directory.CreateDirectory(key);
            Directory.CreateDirectory(InstallPath);
            File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"\" type=\"string\">" + InstallPath + "</value></values>");
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(root, "registry"));
        }

        [Fact]
        public void WriteToFile_ThenGetEnterpriseInfo_GivesBackTheThreeFields()
        {
            EnterpriseService service = new EnterpriseService();
            service.WriteToFile(StringUtil.strEncode("name|code|contact"));
            Assert.Equal("name|code|contact", StringUtil.strDecrypt(service.GetEnterpriseInfo()));
        }

        [Fact]
        public void GetEnterpriseInfo_IsEmptyAfter90DaysOrForATextNotEncryptedWithTheKey()
        {
            EnterpriseService service = new EnterpriseService();
            File.WriteAllText(InstallPath + "\\Cache\\lanroDex\\EnterpriseInfo.txt",
                StringUtil.strEncode("name|code|contact|" + DateTime.Now.Date.AddDays(-91).ToShortDateString()));
            Assert.Equal("", service.GetEnterpriseInfo());

            service.WriteToFile("name|code|contact");
            Assert.Equal("", service.GetEnterpriseInfo());
        }
    }
}
