/*
 * Before a request is sent, this filter reads the token from the request URI's query string and
 * sets it as a Bearer Authorization header.
 */
using System;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Contexts;

namespace SignIn.Remote.Interface.WebApiClient.Filters
{
    public class GetUserInfoFilter: ApiActionFilterAttribute
    {
        public override Task OnBeginRequestAsync(ApiActionContext context)
        {
            // Only the literal "?token=" text is removed, so the query "?token=abc" yields "abc",
            // and any other query text stays in the value.
            string token = context.RequestMessage.RequestUri.Query.Replace("?token=", "");

            context.RequestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            return base.OnBeginRequestAsync(context);
        }

    }
}
