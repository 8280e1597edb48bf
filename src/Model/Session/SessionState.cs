/*
 * Session authorization states; Unknown is 0 and therefore the default value.
 */
namespace Model.Session
{
    public enum SessionState
    {
        Unknown, Authorized, Unauthorized
    }
}
