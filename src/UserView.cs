/*
 * Carries a user's login, name, email and an optional logged-in flag.
 */
namespace shared
{
    public class UserView
    {
        public string Login { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public bool? Logged { get; set; }
    }
}
