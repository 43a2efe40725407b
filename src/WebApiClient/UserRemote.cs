/*
 * Signs a user in by password, then reads the display name with the returned access token; a
 * failed login is rethrown as an exception whose message comes from the error body.
 */
using SignIn.Entity;
using SignIn.Entity.RemoteApiRequest;
using System;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace SignIn.Remote.Interface.WebApiClient
{
    public class UserRemote(IUserApi userApi) : IUserRemote
    {
        public async Task<CLUser> GetUserByLoginIdAndPassword(string userName, string password)
        {
            LoginToken token;
            try
            {
                token = await userApi.Login(new LoginQuery { Username = userName, Password = password });
            }
            catch (HttpRequestException e)
            {
                // The caught message is read as the JSON error body, and the RealError it yields
                // becomes the new message.
                throw new Exception(JsonSerializer.Deserialize<ErrorDescription>(e.Message, JsonSerializerOptions.Web).RealError, e);
            }
            var user = await userApi.GetUserInfo(token.Access_token);
            // LoginId is the name the caller passed in, not a value returned by the server.
            return new CLUser { LoginId = userName, Name = user.Name };
        }
    }
}
