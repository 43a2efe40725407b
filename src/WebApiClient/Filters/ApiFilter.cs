/*
 * Declares an action filter attribute that adds nothing beyond its base attribute.
 */
using System.Net.Http.Headers;
using WebApiClient;
using WebApiClient.Attributes;
using WebApiClient.Contexts;

namespace SignIn.Remote.Interface.WebApiClient.Filters
{
    public class ApiFilter : ApiActionFilterAttribute
    {
      
    }
}
