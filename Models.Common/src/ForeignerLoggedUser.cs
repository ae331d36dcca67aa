/*
 * Holds the state of a signed-in foreign user in plain settable properties: identity, credentials,
 * photo, token, link, activation flags and a message text. Nothing here sets or checks any value.
 */
namespace Models.Common
{
    public class ForeignerLoggedUser
    {
        public int ForeignerUserCode { get; set; }
        public string UserName { get; set; }
        public string Email { get; set; }
        public string Password { get; set; }
        public string PersonalPhoto { get; set; }
        public bool RememberMe { get; set; }
        public bool IsGeneralPassword { get; set; }
        public string Token { get; set; }
        public string UrlLink { get; set; }
        public bool IsActive { get; set; }
        public bool IsNeedActivation { get; set; }
        public string message { get; set; }
    }
}
