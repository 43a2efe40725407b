// Stand-in for the WebApiClient package, which no registry here serves: only the members src/ uses.
using System.Net.Http.Json;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.Json;
using WebApiClient.Attributes;
using WebApiClient.Contexts;

namespace WebApiClient
{
    public interface IHttpApi { }

    public enum OutputTarget { Console }

    public interface ITask<T>
    {
        TaskAwaiter<T> GetAwaiter();
    }

    class ApiTask<T>(Task<object> task) : ITask<T>
    {
        public TaskAwaiter<T> GetAwaiter() => Result().GetAwaiter();

        private async Task<T> Result() => (T)await task;
    }

    public class HttpApi : DispatchProxy
    {
        private HttpClient client;

        public static T Create<T>(string host) where T : class, IHttpApi
        {
            var api = Create<T, HttpApi>();
            (api as HttpApi).client = new HttpClient { BaseAddress = new Uri(host) };
            return api;
        }

        protected override object Invoke(MethodInfo method, object[] args)
        {
            if (method.Name == nameof(IDisposable.Dispose))
            {
                client.Dispose();
                return null;
            }
            var type = method.ReturnType.GetGenericArguments()[0];
            return Activator.CreateInstance(typeof(ApiTask<>).MakeGenericType(type), SendAsync(method, args, type));
        }

        private async Task<object> SendAsync(MethodInfo method, object[] args, Type type)
        {
            var http = method.GetCustomAttribute<HttpMethodAttribute>();
            var request = new HttpRequestMessage(http.Method, new Uri(client.BaseAddress, http.Path));
            var query = "";
            foreach (var parameter in method.GetParameters())
            {
                var arg = args[parameter.Position];
                if (parameter.IsDefined(typeof(FormContentAttribute)))
                    request.Content = new FormUrlEncodedContent(arg.GetType().GetProperties()
                        .ToDictionary(p => p.Name, p => p.GetValue(arg)?.ToString()));
                else if (parameter.IsDefined(typeof(JsonContentAttribute)))
                    request.Content = JsonContent.Create(arg, parameter.ParameterType);
                else
                    query += (query == "" ? "?" : "&") + parameter.Name + "=" + Uri.EscapeDataString($"{arg}");
            }
            request.RequestUri = new Uri(request.RequestUri + query);

            var context = new ApiActionContext { RequestMessage = request };
            foreach (var filter in method.DeclaringType.GetCustomAttributes<ApiActionFilterAttribute>()
                .Concat(method.GetCustomAttributes<ApiActionFilterAttribute>()))
                await filter.OnBeginRequestAsync(context);

            using var response = await client.SendAsync(request);
            var body = await response.Content.ReadAsStringAsync();
            if (method.IsDefined(typeof(TraceFilterAttribute)))
                Console.WriteLine($"{request}\n{(int)response.StatusCode} {body}");
            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException(body, null, response.StatusCode);
            return type == typeof(string) ? body : JsonSerializer.Deserialize(body, type, JsonSerializerOptions.Web);
        }
    }
}

namespace WebApiClient.Contexts
{
    public class ApiActionContext
    {
        public HttpRequestMessage RequestMessage { get; set; }
    }
}

namespace WebApiClient.Attributes
{
    public abstract class HttpMethodAttribute(HttpMethod method, string path) : Attribute
    {
        public HttpMethod Method => method;

        public string Path => path;
    }

    public class HttpGetAttribute(string path) : HttpMethodAttribute(HttpMethod.Get, path) { }

    public class HttpPostAttribute(string path) : HttpMethodAttribute(HttpMethod.Post, path) { }

    public class FormContentAttribute : Attribute { }

    public class JsonContentAttribute : Attribute { }

    public abstract class ApiActionFilterAttribute : Attribute
    {
        public virtual Task OnBeginRequestAsync(ApiActionContext context) => Task.CompletedTask;
    }

    public class TraceFilterAttribute : Attribute
    {
        public OutputTarget OutputTarget { get; set; }
    }
}
