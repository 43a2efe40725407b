using SignIn.Entity.RemoteApiRequest;
using SignIn.Remote.Interface.WebApiClient.Filters;
using System;
using WebApiClient;
using WebApiClient.Attributes;

namespace SignIn.Remote.Interface.WebApiClient
{
    /// <summary>
    /// Every call passes through ApiFilter; SendVerificationCode alone is traced to the console,
    /// as the others carry a password or token. Login posts form content
    /// to /connect/token. GetUserInfo sends its token as a query parameter, which GetUserInfoFilter
    /// copies into a Bearer header. SendVerificationCode posts JSON. RefreshTokenAsync sends
    /// refreshToken as a GET query parameter.
    /// </summary>
    [ApiFilter]
    public interface IUserApi :IHttpApi, IDisposable
    {
        /// <summary>
        /// 登录验证，获取token
        /// </summary>
        /// <param name="loginQuery"></param>
        /// <returns></returns>
        [HttpPost("/connect/token")]
        ITask<LoginToken> Login([FormContent]LoginQuery loginQuery);

        /// <summary>
        /// 获取登录者信息
        /// </summary>
        /// <param name="token">basic授权令牌</param>
        /// <returns></returns>
        [GetUserInfoFilter]
        [HttpGet("/connect/userinfo")]
         ITask<LoginUser> GetUserInfo(string token);

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <param name="query">参数</param>
        /// <returns></returns>
        [TraceFilter(OutputTarget = OutputTarget.Console)]
        [HttpPost("/User/SendVerificationCode")]
        ITask<string> SendVerificationCode([JsonContent]SendVerificationCodeQuery query);

        /// <summary>
        /// 刷新TOKEN
        /// </summary>
        /// <param name="refreshToken"></param>
        /// <returns></returns>
        [HttpGet("/UserResource/RefreshToken")]
        ITask<LoginToken> RefreshTokenAsync(string refreshToken);
    }
}
