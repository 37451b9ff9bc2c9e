using System;
using Xunit;

namespace BraraTec.Tests
{
    public class AdminLoginServiceTests
    {
        [Fact]
        public void IsU8Admin_AcceptsOnlyTheSetPasswordOnTheSetServer()
        {
            Environment.SetEnvironmentVariable("U8_LOGIN_SERVER", "u8app");
            Environment.SetEnvironmentVariable("U8_LOGIN_PASSWORD", "right");
            Assert.True(new AdminLoginService().IsU8Admin("right", "u8app"));
            Assert.False(new AdminLoginService().IsU8Admin("wrong", "u8app"));
        }
    }
}
