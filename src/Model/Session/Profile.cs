/*
 * Data for the logged-in user, filled by SessionManager from the login response body and exposed
 * as CurrentUser.
 */
using Model.Pattern;

namespace Model.Session
{
    public class Profile
    {
        public int     UserID { get; set; }
        public string  UserName { get; set; }
        public string  Fullname { get; set; }
        public string  Email { get; set; }
        public string  Avatar { get; set; }
        public string  RoleName { get; set; }
        public string  DepartmentName { get; set; }
        public string  OrgName { get; set; }
}
}
