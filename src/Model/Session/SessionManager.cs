/*
 * Holds the signed-in session. Login posts the credentials from a pool thread. A successful reply
 * fills CurrentUser, puts the bearer token on the shared Client for later requests, and sets State
 * to Authorized, which raises LoginEvent. Any other status, or an exception, sets Unauthorized.
 * Handlers run on a thread-pool thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;

using Model.Pattern;
using Model.Logging;
using Newtonsoft.Json.Linq;

namespace Model.Session
{
    public class SessionManager : Singleton<SessionManager>
    {
        public event EventHandler<PropertyEventArgs<SessionState>> LoginEvent;

        public HttpClient Client { get; set; }

        public Profile CurrentUser
        {
            get
            {
                return _currentUser;
            }
        }

        public SessionState State 
        { 
            get
            {
                return _state;
            }
            set
            {
                if (_state != value)
                {
                    SessionState oldState = _state;
                    _state = value;
                    // The event is raised synchronously after the field is updated, so handlers
                    // already read the new State.
                    LoginEvent?.Invoke(this, new PropertyEventArgs<SessionState>(oldState, value));
                }   
            }
        }

        public SessionManager()
        {
            Client = new HttpClient();
        }

        ~SessionManager()
        {

        }

        private async Task AsyncLogin(string username, string password)
        {
            string myJson = 
                new JObject { ["userName"] = username, ["password"] = password }.ToString(Newtonsoft.Json.Formatting.None);

            try
            {
                HttpResponseMessage response = 
                    await Client.PostAsync(LOGIN_URL, new StringContent(myJson, Encoding.UTF8, "application/json"));

                Logger.Debug(string.Format("Login response from server: {0}", response));
                if (response.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    // The same body is parsed twice: once as a JSON object for the token, and once
                    // into a Profile.
                    string res = await response.Content.ReadAsStringAsync();
                    JObject json = JObject.Parse(res);
                    _currentUser = Settings.Json<Profile>.Loads(res);
                    string auth = (string)json["AccessToken"];

                    // This is set on the shared client, so every later request through Client
                    // carries this token.
                    Client.DefaultRequestHeaders.Authorization =
                        new AuthenticationHeaderValue("Bearer", auth);

                    State = SessionState.Authorized;
                }
                else
                {
                    State = SessionState.Unauthorized;
                }
            }
            catch (Exception e)
            {
                Logger.Debug("Login Exception: " + e.ToString());
                State = SessionState.Unauthorized;
            }
        }

        public void Login(string username, string password)
        {
            // Each attempt starts from Unknown, so its outcome is raised even when it repeats the
            // last one (logging in again after logging out).
            _state = SessionState.Unknown;
            Handler.Post(delegate()
            {
                // Wait blocks the pool thread until the attempt finishes, while Login itself
                // returns at once.
                AsyncLogin(username, password).Wait();
            });
        }

        /// <summary>
        /// As a field initializer, this reads the server address from configuration when the
        /// singleton is built, before the constructor body runs.
        /// </summary>
        private string LOGIN_URL = Settings.ConfigurationManager.GetInstance().ServerUrl + "/edoc/ums/Account/login";

        private SessionState _state;
        private Profile _currentUser;
    }
}
