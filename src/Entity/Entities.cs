/*
 * Declares the entity types; only CLUser carries data: the login id and display name that
 * UserRemote fills after a successful sign-in.
 */
namespace SignIn.Entity
{
    public class CLUser
    {
        public string LoginId { get; set; }

        public string Name { get; set; }
    }

    public class CLWall { }
    public class SOAResponse<T> { }
    public class CLLuckyModel { }
    public class LuckyItem { }
    public class CLPerson { }
    public class CLLuckyWinner { }
    public class CLWallSkin { }
    public class LibListReturn<T> { }
    public class ShakeUser { }
    public class ShakeState { }
    public class FunModuleAuthInfo { }
    public class ControlFunMenu { }
    public class ControlItem { }
}
