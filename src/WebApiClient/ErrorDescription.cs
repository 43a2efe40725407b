/*
 * Holds an error code and its description from a response. RealError maps code "1002" to a fixed
 * message that reports a wrong user name or password, and maps every other code to an empty
 * string.
 */
namespace SignIn.Remote.Interface.WebApiClient
{
    public class ErrorDescription
    {
        public string Error { get; set; }

        public string Error_description { get; set; }

        public string RealError
        {
            get
            {
                var res = "";
                // A null or whitespace code skips the comparison and yields an empty string.
                if (!string.IsNullOrWhiteSpace(Error))
                {
                    if (Error == "1002")
                    {
                        res = "用户名密码错误";
                    }

                }
                return res;
            }
        }
    }
}
