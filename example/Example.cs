/*
 * Logs in at the server named by the first argument, then prints the login id and name, or the
 * error message.
 */
#:project ../src/SignIn.Remote.Interface.csproj
#:property PublishAot=false
// Prints the user: <server> <login name> <password>
using SignIn.Remote.Interface.WebApiClient;
using WebApiClient;

using var api = HttpApi.Create<IUserApi>(args[0]);
try
{
    var user = await new UserRemote(api).GetUserByLoginIdAndPassword(args[1], args[2]);
    Console.WriteLine($"{user.LoginId}: {user.Name}");
}
catch (Exception e)
{
    Console.WriteLine(e.Message);
}
