/*
 * Tests login through SessionManager and the document types loaded by ValidatorManager. The
 * Unreachable handler throws on every request, simulating a server that cannot be reached, and the
 * real client is restored in finally. TestSession is shared with the other test classes. LogIn
 * logs in only when the session is not already Authorized. Types loads the validators, forces a
 * fresh login and waits for them, but only when DE-08 is still missing.
 */
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;
using Model.Data;
using Model.Pattern;
using Model.Session;
using Xunit;

namespace Tests
{
    public class SessionTests
    {
        /// <summary>
        /// Every send throws HttpRequestException, without building a response.
        /// </summary>
        private class Unreachable : HttpMessageHandler
        {
            protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
            {
                throw new HttpRequestException("The server cannot be reached.");
            }
        }

        public SessionTests()
        {
            StandIns.DocServer();
        }

        [Fact]
        public void LoginRefusesWrongPasswordThenShowsTheUsersProfile()
        {
            SessionManager session = SessionManager.GetInstance();
            SessionState seen = SessionState.Unknown;
            // Reads State when the event fires, so each wait sees the state as of the last
            // LoginEvent.
            session.LoginEvent += (s, e) => seen = session.State;
            HttpClient client = session.Client;
            session.Client = new HttpClient(new Unreachable());
            try
            {
                // A connection failure is expected to end as Unauthorized.
                session.Login("clerk", "clerk123");
                StandIns.Wait(() => seen == SessionState.Unauthorized, "login without the server");
            }
            finally
            {
                session.Client = client;
            }

            // Reset so that the previous Unauthorized cannot satisfy the next wait.
            seen = SessionState.Unknown;
            session.Login("clerk", "wrong");
            StandIns.Wait(() => seen == SessionState.Unauthorized, "refused login");

            session.Login("clerk", "clerk123");
            StandIns.Wait(() => session.State == SessionState.Authorized, "login");
            Assert.Equal("Nguyễn Thị Lan", session.CurrentUser.Fullname);
            Assert.Equal("Văn thư", session.CurrentUser.RoleName);
            Assert.Equal("UBND quận Hoàn Kiếm", session.CurrentUser.OrgName);
        }

        [Fact]
        public void DocumentTypesArriveAfterLoginAndAreCached()
        {
            ValidatorManager validators = TestSession.Types();

            // DocumentId is expected to be the part before the dash: DE for DE-08 and VB for
            // VB-01.
            PropertyValidator letter = validators.GetValidator("DE-08");
            Assert.Equal("DE", letter.DocumentId);
            Assert.True(letter.Validator["Notation"].Required);
            Assert.True(letter.Validator["Notation"].IsOcr);
            Assert.True(letter.Validator["Signer"].MultiChoice);
            Assert.False(letter.Validator.ContainsKey("MeetingLocation"));
            Assert.Equal("VB", validators.GetValidator("VB-01").DocumentId);

            // Save writes the cached types to ./Validator/validator.json, which must include
            // DE-09.
            validators.Save();
            Assert.Contains("DE-09", File.ReadAllText("./Validator/validator.json"));
        }
    }

    internal static class TestSession
    {
        /// <summary>
        /// Logs in once for the tests that need the server's token.
        /// </summary>
        public static void LogIn()
        {
            StandIns.DocServer();
            SessionManager session = SessionManager.GetInstance();
            // Skips the login when a token is already held, so repeated calls cost one login.
            if (session.State != SessionState.Authorized)
            {
                session.Login("clerk", "clerk123");
                StandIns.Wait(() => session.State == SessionState.Authorized, "login");
            }
        }

        /// <summary>
        /// The document types, fetched from the server by ValidatorManager on a new login.
        /// </summary>
        public static ValidatorManager Types()
        {
            ValidatorManager validators = ValidatorManager.GetInstance();
            // A missing DE-08 means the types have not arrived yet.
            if (validators.GetValidator("DE-08") == null)
            {
                ManualResetEventSlim arrived = new ManualResetEventSlim();
                // Subscribed before Load and before the login, so the event cannot fire unseen.
                validators.ValidatorCapabititiesChanged += (s, e) => arrived.Set();
                validators.Load();
                // Forcing Unknown makes LogIn perform a new login, which per the summary is what
                // triggers the fetch.
                SessionManager.GetInstance().State = SessionState.Unknown;
                LogIn();
                // Waits up to 30000 ms (30 s) and fails the calling test if the types do not
                // arrive.
                Assert.True(arrived.Wait(30000), "document types");
            }
            return validators;
        }
    }
}
