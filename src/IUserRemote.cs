/*
 * Declares an asynchronous lookup that returns a user for a login id and password.
 */
using SignIn.Entity;
using System.Threading.Tasks;

namespace SignIn.Remote.Interface
{
    public interface IUserRemote
    {
        Task<CLUser> GetUserByLoginIdAndPassword(string userName, string password);
    }
}
