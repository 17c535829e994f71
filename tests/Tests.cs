/*
 * xUnit tests for decryption, service info and login; the last two need config.json and a
 * reachable server at its Url.
 */
using Vallevik;
using Vallevik.Helper;
using Vallevik.Services;
using Xunit;

public class Tests
{
    [Fact]
    public void DecryptsStoredPasswordMadeWithOpenssl()
    {
        Assert.Equal("secret", StringHelper.Decrypt("7km0GWrxHy1+SgSLAPo1YD=="));
    }

    [Fact]
    public void GetsServiceInfoFromServer()
    {
        var response = SystemConfigService.GetServiceInfo(GlobalContext.Current.BasicParam);
        Assert.True(response.Success);
        Assert.Equal("Welcome to Program", response.Result.Welcome);
        Assert.Equal("Sign in to go on", response.Result.Slogan);
    }

    [Fact]
    public void LoginSucceedsOnlyWithServersPassword()
    {
        // The server must accept exactly "secret", the same plaintext that the first test
        // decrypts.
        Assert.True(UserService.Login(GlobalContext.Current.BasicParam, "secret").Success);
        Assert.False(UserService.Login(GlobalContext.Current.BasicParam, "wrong").Success);
    }
}
