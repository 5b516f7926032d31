/*
 * Gives controllers typed access to the caller's tenant id, user id and name, read from the claims
 * that TokenService writes into each issued token.
 */
using ExtensionsLibrary;

namespace MY.ApiCore.Api {
    public abstract class BaseController : Microsoft.AspNetCore.Mvc.ControllerBase {
        protected int TenantId {
            get {
                return User.Claims.GetClaimValue<int>("TenantId");
            }
        }
        protected int UserId {
            get {
                return User.Claims.GetClaimValue<int>("UserId");
            }
        }
        protected string UserName {
            get {
                // This claim type string is the one ClaimTypes.Name stands for, so it matches the
                // name claim TokenService writes.
                return User.Claims.GetClaimValue<string>("http://schemas.xmlsoap.org/ws/2005/05/identity/claims/name");
            }
        }
    }
}
