/*
 * Holds the sign-in API's message shapes: the login form fields, the returned token pair, the user
 * info name, and a phone number for verification codes.
 */
namespace SignIn.Entity.RemoteApiRequest
{
    public class LoginQuery
    {
        public string Grant_type { get; set; } = "password";

        public string Username { get; set; }

        public string Password { get; set; }
    }

    public class LoginToken
    {
        public string Access_token { get; set; }

        public string Refresh_token { get; set; }
    }

    public class LoginUser
    {
        public string Name { get; set; }
    }

    public class SendVerificationCodeQuery
    {
        public string Phone { get; set; }
    }
}
