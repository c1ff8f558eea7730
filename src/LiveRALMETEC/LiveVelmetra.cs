/*
 * Wraps the HTTP calls a desktop timing client makes to a live results portal: login, license
 * requests, race and route creation and update, subscription management, results publishing and
 * deletion, and route and split-time synchronization. Each URL is web_portal followed by a
 * relative path, either looked up in api_list or passed as a RestSharp resource. Three calling
 * styles coexist: blocking HttpWebRequest methods that return the body and report status through
 * an out string, RestSharp multipart uploads that report through out flags, and async RestSharp
 * methods that fold any exception into the returned RestResponse. check_token_expiration and
 * LoadIdSingleRoute read the shared globals.live_token, and the first can also clear it.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading.Tasks;
using RestSharp;
using CyleRel.classes;
using Newtonsoft.Json;
using static CyleRel.classes.db_ralmetec;
using Newtonsoft.Json.Linq;
using RestSharp.Authenticators.OAuth2;

namespace LiveRALMETEC
{
    public class LiveVelmetra
    {
        #region webportal/api preview

        public static string web_portal = CyleRel.Properties.Settings.Default.live_api_endpoint;

        /// <summary>
        /// Every property is a string, including the active flag and the timestamps, so Json.NET
        /// deserialization keeps numbers and dates from the account JSON as text.
        /// </summary>
        public class UserAccount
        {
            public string id_user { get; set; }
            public string name { get; set; }
            public string surname { get; set; }
            public string gender { get; set; }
            public string birth_date { get; set; }
            public string email { get; set; }
            public string user_type { get; set; }
            public string nationality { get; set; }
            public string fiscal_code { get; set; }
            public string address { get; set; }
            public string city { get; set; }
            public string country { get; set; }
            public string state { get; set; }
            public string postal_code { get; set; }
            public string nation { get; set; }
            public string phone_number { get; set; }
            public string active { get; set; }
            public string confirm_token { get; set; }
            public string api_access_token { get; set; }
            public string created_at { get; set; }
            public string updated_at { get; set; }
            public string business_name { get; set; }
        }

        /// <summary>
        /// Relative v2 paths. Some are appended to web_portal inside api_list, and others are
        /// passed directly as RestRequest resources resolved against the RestClient's web_portal
        /// base; this lets one constant serve both routes.
        /// </summary>
        public static string enpoint_create_race = "api/it/v2/ralmetec-client/race/create";
        public static string enpoint_update_race = "api/it/v2/ralmetec-client/race/update";

        public static string enpoint_search_race = "api/it/v2/ralmetec-client/search-races";

        public static string enpoint_race_route_create = "api/it/v2/ralmetec-client/race-route/create";
        public static string enpoint_race_route_update = "api/it/v2/ralmetec-client/race-route/update";

        public static string enpoint_get_subscriptions = "api/it/v2/ralmetec-client/race-subscriptions";
        public static string enpoint_create_subscriptions = "api/it/v2/ralmetec-client/race-subscriptions/create";
        public static string enpoint_update_subscriptions = "api/it/v2/ralmetec-client/race-subscriptions/update";
        public static string enpoint_delete_subscriptions = "api/it/v2/ralmetec-client/race-subscriptions/delete";

        /// <summary>
        /// The results save and delete paths are not in api_list; only the async save_results and
        /// delete_results use them, as RestRequest resources.
        /// </summary>
        public static string enpoint_publish_results = "api/it/v2/ralmetec-client/race-results/save";
        public static string enpoint_delete_results = "api/it/v2/ralmetec-client/race-results/delete";

        /// <summary>
        /// Appears twice: as the api_list entry for sync_routes_v2 and as the resource of
        /// sync_race_route.
        /// </summary>
        public static string enpoint_sync_routes = "api/it/v2/ralmetec-client/race-routes/synchronize";
        /// <summary>
        /// Used only by sync_race_intermedi.
        /// </summary>
        public static string enpoint_sync_intertempi = "api/it/v2/ralmetec-client/split-times/synchronize";

        /// <summary>
        /// Keys for api_list. The explicit values start at 0, and the dictionary below has an entry
        /// for each of the 15 members, so an api_list[...] lookup with any of them finds a URL.
        /// </summary>
        public enum api_endpoint
        {
            login = 0,
            license_request = 1,
            create_race = 2,
            update_race = 3,
            upload_results = 4,
            list_races = 5,
            sync_routes = 6,
            search_races = 7,
            race_route_create=8,
            race_route_update= 9,
            subscriptions_get = 10,
            subscriptions_create = 11,
            subscriptions_update = 12,
            subscriptions_delete = 13,
            sync_routes_v2 = 14,
        }

        /// <summary>
        /// Built once when the type is initialized, so a later change to the settings value does
        /// not reach these strings. The login, license, publish-results, active-races and
        /// sincronize-routes entries use inline v1 paths; the rest reuse the v2 constants above.
        /// </summary>
        public static Dictionary<api_endpoint, String> api_list = new Dictionary<api_endpoint, String>()
        {
            { api_endpoint.login, web_portal + "api/it/v1/ralmetec-client/login" },
            { api_endpoint.license_request, web_portal + "api/it/v1/ralmetec-client/license-key" },
            { api_endpoint.upload_results, web_portal + "api/it/v1/ralmetec-client/race/publish-results" },
            { api_endpoint.list_races, web_portal + "api/it/v1/ralmetec-client/user-active-races" },
            { api_endpoint.sync_routes, web_portal + "api/it/v1/ralmetec-client/race/sincronize-routes" },
            { api_endpoint.search_races, web_portal + enpoint_search_race },
            { api_endpoint.create_race, web_portal + enpoint_create_race },
            { api_endpoint.update_race, web_portal + enpoint_update_race },
            { api_endpoint.race_route_create, web_portal + enpoint_race_route_create },
            { api_endpoint.race_route_update,  web_portal + enpoint_race_route_update },
            { api_endpoint.subscriptions_get, web_portal + enpoint_get_subscriptions},
            { api_endpoint.subscriptions_create, web_portal + enpoint_create_subscriptions },
            { api_endpoint.subscriptions_update, web_portal + enpoint_update_subscriptions },
            { api_endpoint.subscriptions_delete, web_portal + enpoint_delete_subscriptions },
            { api_endpoint.sync_routes_v2, web_portal + enpoint_sync_routes }
        };

        #endregion


        #region structure
        /// <summary>
        /// Value type with internal fields, so assigning it copies all eight strings.
        /// </summary>
        public struct user_info
        {
            internal string name;
            internal string surname;
            internal string password;
            internal string token;
            internal string company;
            internal string phone;
            internal string address;
            internal string email;
        }

        /// <summary>
        /// All fields are strings. sync_routes and upload_results turn race_wave_id into an int
        /// with Convert.ToInt32: null becomes 0, while "" or non-numeric text throws
        /// FormatException, which those methods swallow and leave their status false.
        /// </summary>
        public struct race_route
        {
            internal string race_wave_id;
            internal string race_length;
            internal string route_rounds_number;
            internal string route_name;
        }

        #endregion



        #region login
        /// <summary>
        /// Instance method that creates a new request for the given URL, sends it with a bearer
        /// header and the given verb, and returns the body read as text. Unlike the static helpers
        /// it catches nothing, so an error status from HttpWebRequest reaches the caller as a
        /// WebException.
        /// </summary>
        public string LiveAPIrequest(string endpoint, string token, string parameters, string method)
        {
            var request = (HttpWebRequest)WebRequest.Create(endpoint);

            request.Accept = "application/json";
            request.Headers.Add("Authorization", "Bearer " + token);
            request.Method = method;

            var response = request.GetResponse();
            var responseString = new StreamReader(response.GetResponseStream()).ReadToEnd();

            return responseString;
        }

        /// <summary>
        /// Posts the credentials as JSON to the login URL. On success it returns the body and sets
        /// status_out to the server's status description. On an HTTP error status_out becomes the
        /// numeric code as text, for example "401", and the return value stays "". Other failures
        /// while reading the response return the exception message. Any failure while writing the
        /// body is swallowed, giving "" and "".
        /// </summary>
        public static string login_api(string email, string password, out string status_out)
        {
            status_out = "";
            string json_result = "";
            // Creating the request sits outside the try, so a malformed web_portal makes
            // WebRequest.Create throw straight to the caller.
            var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.login]);

            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "POST";
            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // qui inserire json username/password
                    string json = JsonConvert.SerializeObject(new { email, password });

                    streamWriter.Write(json);
                }

                try
                {
                    // HttpWebRequest raises WebException for error statuses, so this block handles
                    // only responses the framework accepts; the error path is handled by the catch
                    // below.
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    int status_code = (int)httpResponse.StatusCode;
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        // A ProtocolError always carries the server response, so the numeric code
                        // can be read from it. Only the code is kept; the error body is not read,
                        // and json_result stays "".
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (Exception)
            {
            }

            return json_result;
        }

        #endregion

        #region license
        /// <summary>
        /// Sends the hardware id list with a bearer token to the license URL and uses the same
        /// status convention as login_api: a description on success, a numeric code string on an
        /// HTTP error. Unlike login_api, request creation is inside the outer try, so those
        /// failures are written to the console and the method returns "".
        /// </summary>
        public static string license_request_api(string access_token, List<string> ids_hw, out string status_out)
        {
            status_out = "";
            string json_result = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.license_request]);
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + access_token);
                request.ContentType = "application/json";
                request.Method = "POST";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // A list such as ["A1","B2"] serializes to {"hw_ids":["A1","B2"]}; a null list
                    // gives {"hw_ids":null}.
                    string json = JsonConvert.SerializeObject(new { hw_ids = ids_hw });

                    streamWriter.Write(json);
                }

                try
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    int status_code = (int)httpResponse.StatusCode;
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine(webEx.ToString());
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }

            return json_result;
        }


        /// <summary>
        /// Probes the stored token by calling the license URL with it. The result starts as true
        /// and stays true when the ping check fails, when no token is stored, or when the server
        /// answers with anything other than the statuses handled below. It becomes false only in
        /// the 403 and 401 branches, both of which also erase the stored token and username.
        /// </summary>
        public static bool check_token_expiration()
        {
            bool is_expired = true;

            // Without a ping reply the method returns at once without contacting the server and
            // without touching the stored token.
            if(!CheckInternet()) return is_expired;

            if (globals.live_token != "")
            {
                string status_out = "";
                string json_result = "";
                try
                {
                    var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.license_request]);
                    request.Accept = "application/json";
                    request.Headers.Add("Authorization", "Bearer " + globals.live_token);
                    request.ContentType = "application/json";
                    request.Method = "POST";

                    using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                    {
                        // The body is assembled by hand: one id is appended with a trailing comma,
                        // Substring cuts the last character (that comma), and the array and object
                        // are closed, giving {"hw_ids": [ followed by the one quoted id and ]}.
                        string json = "{";
                        json += "\"hw_ids\": [";
                        json += "\"0000000000000000000000000000\",";
                        json = json.Substring(0, json.Length - 1);
                        json += "]}";

                        streamWriter.Write(json);
                    }

                    try
                    {
                        HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                        int status_code = (int)httpResponse.StatusCode;
                        // This branch clears only the persisted LiveToken and LiveUsername
                        // settings; the in-memory globals.live_token and live_username keep their
                        // values, unlike the 401 branch below.
                        if (status_code == 403)
                        {
                            globals.UpdateAccountSettings("LiveToken", "");
                            globals.UpdateAccountSettings("LiveUsername", "");
                            is_expired = false;
                        }
                        status_out = httpResponse.StatusDescription;

                        var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                        json_result = result;
                    }
                    catch (WebException ex)
                    {
                        // Reads the status from the failed response. On 401 both the persisted
                        // settings and the in-memory globals are emptied, so later calls in this
                        // session send an empty bearer token and a later check skips the server
                        // because live_token is "". Any other status leaves the token in place and
                        // the result at true.
                        HttpWebResponse responseCode = (HttpWebResponse)ex.Response;

                        if (responseCode.StatusCode == HttpStatusCode.Unauthorized)
                        {
                            globals.UpdateAccountSettings("LiveToken", "");
                            globals.live_token = "";
                            globals.UpdateAccountSettings("LiveUsername", "");
                            globals.live_username = "";

                            is_expired = false;
                        }
                    }
                    catch (Exception E)
                    {
                        json_result = E.Message;
                    }
                }
                catch (WebException webEx)
                {
                    Console.WriteLine(webEx.ToString());
                }
                catch (Exception E)
                {
                    Console.WriteLine(E.ToString());
                }
            }
            return is_expired;
        }

        #endregion

        #region upload results

        /// <summary>
        /// Posts a new race as JSON and returns the body, with status_out following the login_api
        /// convention. race_discipline is converted with Convert.ToInt64 inside the writer block,
        /// so text like "abc" throws before the response is read; the outer catch then logs it, and
        /// the caller gets "" for both result and status.
        /// </summary>
        public static string create_race_api(string access_token, string race_date, string race_title, string race_discipline, string race_time, out string status_out)
        {
            status_out = "";
            string json_result = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.create_race]);
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + access_token);
                request.ContentType = "application/json";
                request.Method = "POST";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // Serialized in declaration order with the discipline as a JSON number, for
                    // example race_discipline "12" becomes "race_discipline_id":12; a null
                    // discipline becomes 0.
                    string json = JsonConvert.SerializeObject(new
                    {
                        race_date,
                        race_time,
                        race_title,
                        race_discipline_id = Convert.ToInt64(race_discipline)
                    });

                    streamWriter.Write(json);
                }

                try
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;

                    if (status_out == "OK")
                    {
                    }
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine(webEx.ToString());
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }

            return json_result;
        }

        /// <summary>
        /// Synchronous update that shares its name with the async update_race below. The overloads
        /// differ in parameter order: this one takes date, time, title and discipline after id_race
        /// plus an out status, while the async one takes title, date, discipline and time. Swapping
        /// string arguments between them compiles without error, so check the order when calling.
        /// </summary>
        public static string update_race(string access_token, string id_race, String race_date, string race_time, String race_title, string race_discipline, out string status_out)
        {
            status_out = "";
            string json_result = "";
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.update_race]);
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + access_token);
                request.ContentType = "application/json";
                request.Method = "POST";

                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    // Same payload as create_race_api plus id_race, which is sent as a string
                    // while the discipline is sent as a number.
                    string json = JsonConvert.SerializeObject(new
                    {
                        id_race,
                        race_time,
                        race_date,
                        race_title,
                        race_discipline_id = Convert.ToInt64(race_discipline)
                    });

                    streamWriter.Write(json);
                }

                try
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;

                    if (status_out == "OK")
                    {
                    }
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine(webEx.ToString());
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }

            return json_result;
        }

        /// <summary>
        /// Sends a POST with a bearer token and no body, and returns the raw JSON.
        /// LoadIdSingleRoute expects that JSON to contain an active_races_json array whose items
        /// have id_race and routes.
        /// </summary>
        public static string download_list_races(string access_token, out string status_out)
        {
            status_out = "";
            string json_result = "";

            try
            {
                var request = (HttpWebRequest)WebRequest.Create(api_list[api_endpoint.list_races]);
                request.Accept = "application/json";
                request.Headers.Add("Authorization", "Bearer " + access_token);
                request.ContentType = "application/json";
                request.Method = "POST";

                try
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (WebException webEx)
            {
                Console.WriteLine(webEx.ToString());
            }
            catch (Exception E)
            {
                Console.WriteLine(E.ToString());
            }

            return json_result;
        }

        /// <summary>
        /// Uploads route definitions as a multipart form: race_details_json holds the serialized
        /// RootRace, and race_results_file is a one-byte zero array with an empty file name. The
        /// return value is always ""; the outcome comes back only through the out parameters.
        /// status_out turns true only when RestSharp reports success. If deserializing the body
        /// then throws, status_out stays true and message_response keeps the empty object created
        /// at the start.
        /// </summary>
        public static string sync_routes(string access_token, string id_race_live, List<race_route> race_routes, out UploadMessageResponse message_response, out bool status_out)
        {
            status_out = false;
            string json_result = "";
            message_response = new UploadMessageResponse();

            try
            {
                //costruisco la roba
                List<RaceRoute> bodyData = new List<RaceRoute>();
                // Each race_route becomes a RaceRoute, with the wave id parsed as an int; one
                // unparsable id aborts the whole upload through the blanket catch.
                foreach (race_route route in race_routes)
                {
                    RaceRoute data = new RaceRoute
                    {
                        route_wave_id = Convert.ToInt32(route.race_wave_id),
                        route_rounds_number = route.route_rounds_number,
                        route_length = route.race_length,
                        route_name = route.route_name
                    };

                    bodyData.Add(data);
                }

                RootRace rootObject = new RootRace
                {
                    id_race = id_race_live,
                    race_routes = bodyData
                };

                // The same JSON that goes into the form field is written to debug output, which
                // helps compare payloads while debugging.
                Debug.WriteLine(JsonConvert.SerializeObject(rootObject));

                // The resource is resolved against the RestClient base web_portal, so the URL
                // matches api_list[sync_routes] even though the path is written out here.
                var request = new RestRequest("api/it/v1/ralmetec-client/race/sincronize-routes", Method.Post)
                    .AddParameter("race_details_json", JsonConvert.SerializeObject(rootObject))
                    .AddFile("race_results_file", new byte[1], "", "application/octet-stream");

                request.AddHeader("X-Requested-With", "XMLHttpRequest");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + access_token);

                request.RequestFormat = DataFormat.Json;

                var client = new RestClient(web_portal)
                {
                };

                // Execute the request and get the RestResponse
                RestResponse response = client.Execute(request);

                // Check if the request was successful
                if (response.IsSuccessful)
                {
                    status_out = true;
                    message_response = JsonConvert.DeserializeObject<UploadMessageResponse>(response.Content);
                }

            }
            catch { }


            return json_result;
        }

        /// <summary>
        /// Posts a subject, a body and a reply-to address to the race manager notification URL
        /// without an Authorization header. The language segment is "it" only when the lingua
        /// setting is exactly "it-IT"; any other value, for example "de-DE", yields
        /// "api/en/v1/...". The return value and status_out follow the login_api convention, and a
        /// failure while writing the body is swallowed.
        /// </summary>
        public static string race_manager_license_request_api(string to_response,  string msgsubject, string msgbody, out string status_out)
        {
            status_out = "";
            string json_result = "";
            string lang = "it";

            string endpoint = "";

            switch (CyleRel.Properties.Settings.Default.lingua)
            {
                case "it-IT":
                    lang = "it";
                    break;

                default:
                    lang = "en";
                    break;
            }
            endpoint = web_portal + "api/" + lang + "/v1/ralmetec-client/notify-new-race-manager-request";

            // Created outside the try, so a malformed URL throws to the caller, as in login_api.
            var request = (HttpWebRequest)WebRequest.Create(endpoint);
            request.Accept = "application/json";
            request.ContentType = "application/json";
            request.Method = "POST";

            try
            {
                using (var streamWriter = new StreamWriter(request.GetRequestStream()))
                {
                    string json = JsonConvert.SerializeObject(new { to_response, msgsubject, msgbody });

                    streamWriter.Write(json);
                }

                try
                {
                    HttpWebResponse httpResponse = (HttpWebResponse)request.GetResponse();
                    status_out = httpResponse.StatusDescription;

                    var result = new StreamReader(httpResponse.GetResponseStream()).ReadToEnd();
                    json_result = result;
                }
                catch (WebException ex)
                {
                    if (ex.Status == WebExceptionStatus.ProtocolError)
                    {
                        status_out = ((int)((HttpWebResponse)ex.Response).StatusCode).ToString();
                    }
                }
                catch (Exception E)
                {
                    json_result = E.Message;
                }
            }
            catch (Exception)
            {
            }

            return json_result;
        }


        /// <summary>
        /// Same multipart shape as sync_routes, but the file part carries the bytes of the file at
        /// filepath and its name. The out parameters come in the opposite order to sync_routes
        /// (status first). A missing or locked file makes File.ReadAllBytes throw, which is
        /// swallowed, leaving status false and an empty message_response. The return value is
        /// always "".
        /// </summary>
        public static string upload_results_api(string access_token, string id_race_live, List<race_route> race_routes, string filepath, out bool status_out, out UploadMessageResponse message_response)
        {
            status_out = false;
            string json_result = "";
            message_response = new UploadMessageResponse();

            try
            {
                //costruisco la roba
                List<RaceRoute> bodyData = new List<RaceRoute>();
                foreach (race_route route in race_routes)
                {
                    RaceRoute data = new RaceRoute
                    {
                        route_wave_id = Convert.ToInt32(route.race_wave_id),
                        route_rounds_number = route.route_rounds_number,
                        route_length = route.race_length,
                        route_name = route.route_name
                    };
                    bodyData.Add(data);
                }

                RootRace rootObject = new RootRace
                {
                    id_race = id_race_live,
                    race_routes = bodyData
                };

                Debug.WriteLine(JsonConvert.SerializeObject(rootObject));

                var request = new RestRequest("api/it/v1/ralmetec-client/race/publish-results", Method.Post)
                    .AddParameter("race_details_json", JsonConvert.SerializeObject(rootObject))
                    .AddFile("race_results_file", File.ReadAllBytes(filepath), Path.GetFileName(filepath), "application/octet-stream");

                request.AddHeader("X-Requested-With", "XMLHttpRequest");
                request.AddHeader("Accept", "application/json");
                request.AddHeader("Authorization", "Bearer " + access_token);
                request.RequestFormat = DataFormat.Json;

                var client = new RestClient(web_portal);

                // Execute the request and get the RestResponse
                RestResponse response = client.Execute(request);

                // Check if the request was successful
                if (response.IsSuccessful)
                {
                    status_out = true;
                    // If the success body does not match UploadMessageResponse, the exception is
                    // swallowed after status_out has already been set to true.
                    message_response = JsonConvert.DeserializeObject<UploadMessageResponse>(response.Content);
                }
            }
            catch { }
            return json_result;
        }

        #endregion

        #region php external access

        /// <summary>
        /// Builds a plain-text report from the given user fields, system data from IDLicense, and
        /// the id lists, then sends it through race_manager_license_request_api with emailclient as
        /// the reply address. Returns true only when the returned status contains "OK". On an HTTP
        /// error that status is a numeric code, so only a successful response's description can
        /// match. Any exception while building or sending the report gives false.
        /// </summary>
        public static bool php_race_manager_request(string subject, string name, string surname, string company, string emailclient, string swversion, string password)
        {
            bool result_res = false;

            try
            {
                IDLicense idli = new IDLicense();

                string ralmetec = idli.GetProcID();

                // The counter starts at 1, so items are labelled ID1, ID2 and so on; colons are
                // removed from each item, for example "AA:BB" becomes "AABB".
                int cw_id_hw_count = 1;
                string cw_ids_procs = "";

                List<string> hw_ids2 = new List<string>();
                List<string> hw_ids3 = new List<string>();
                // GetAllMacInfos fills hw_ids2 and hw_ids3 through out parameters, which replaces
                // the empty lists created just above; those lists are read only after this loop
                // has finished.
                foreach (var item in idli.GetAllMacInfos(ralmetec, out hw_ids2, out hw_ids3))
                {
                    cw_ids_procs = cw_ids_procs + "ID" + cw_id_hw_count + ": " + item.Replace(":", "") + "\n\n";
                    cw_id_hw_count++;
                }



                // Sections are separated by blank lines ("\n\n") because the body is sent as plain
                // text.
                string HTMLBody = "Nome:       " + name + "\n\nCognome:    " + surname +
                                  "\n\nTeam:       " + company +
                                  "\n\nE-Mail:     " + emailclient +
                                  "\n\nPassword:   " + password +
                                  "\n\nSO:         " + idli.GetSOVersion() + //Get OS data
                                  "\n\nCPU Speed:  " + idli.GetCpuSpeedInGHz().ToString() + " GHz" + //Proc speed
                                  "\n\nRAM:        " + idli.GetPhysicalMemory() + //RAM size
                                  "\n\nPROC:       " + ralmetec + //proc ID
                                  "\n\nDATE:       " + DateTime.Now.Year + DateTime.Now.Month.ToString("00"); //est date



                HTMLBody += "\n\n\n\nID HW\n\n" + cw_ids_procs +
                             "\n\nSW Version: " + swversion +
                             "\n\n\n\n---------------------- \n\n TARGET ID\n\n";

                // The hw_ids2 and then the hw_ids3 entries follow, one per paragraph, each group
                // closed by a dashed line.
                foreach (string hw_id in hw_ids2)
                    HTMLBody += hw_id + "\n\n";
                HTMLBody += "---------------------- \n\n";
                HTMLBody += "IDS Senza data per live.racetiming.example \n\n";
                foreach (string hw_id in hw_ids3)
                    HTMLBody += hw_id + "\n\n";
                HTMLBody += "----------------------  \n\n";

                string status_out = "";
                string json_out = race_manager_license_request_api(emailclient, subject, HTMLBody, out status_out);

                if (status_out.Contains("OK"))
                {
                    result_res = true;
                }

            }
            catch (Exception) { }

            return result_res;
        }

        #region legacy login mail
        /// <summary>
        /// Posts a form with lang ("ITA" when lingua is exactly "it-IT", otherwise "EN"),
        /// to_response and pc_name to a fixed PHP script. The reply is decoded with the system
        /// default encoding and split on '\n', and only the last piece is inspected. A reply ending
        /// in "...\n1" returns true, but a reply with a trailing newline leaves an empty last piece
        /// and returns false. Any exception returns false.
        /// </summary>
        public static bool php_login_request(string emailclient)
        {
            bool result_res = false;

            try
            {
                IDLicense idli = new IDLicense();
                using (var wb = new WebClient())
                {
                    var data = new NameValueCollection();

                    if (CyleRel.Properties.Settings.Default.lingua == "it-IT")
                        data["lang"] = "ITA";
                    else
                        data["lang"] = "EN";

                    data["to_response"] = emailclient;
                    // pc_name is filled with the GetSOVersion value, not a machine name.
                    data["pc_name"] = idli.GetSOVersion();

                    var response = wb.UploadValues(@"http://www.racetiming.example/download/lic/login_live.php", data);

                    string responseInString = Encoding.Default.GetString(response);

                    var request_result = responseInString.Split('\n').Last();

                    if (request_result.Contains("1"))
                    {
                        result_res = true;
                    }
                }
            }
            catch (Exception) { }

            return result_res;
        }
        #endregion

        /// <summary>
        /// Opens a stream to a fixed URL and returns true if that succeeds; any exception,
        /// including an HTTP error status raised by WebClient, returns false. The stream is
        /// disposed without being read.
        /// </summary>
        public static bool CheckForInternetConnection()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://google.com/generate_204"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Appends webdir unencoded to a fixed download base and returns true if the resource can
        /// be opened; a 404, a network failure or any other exception gives false.
        /// </summary>
        public static bool CheckIfWebDirExists(string webdir)
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("https://www.racetiming.example/download/upload/files/" + webdir))
                    return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Splitting on every invalid path character and joining the pieces removes those
        /// characters: a tab is in the invalid set, so "a\tb" becomes "ab". A null name throws
        /// inside the try and the method returns "".
        /// </summary>
        public static string remove_illegal_chars(string nome)
        {
            string LegalChars = "";

            try
            {
                LegalChars = string.Concat(nome.Split(Path.GetInvalidPathChars()));
            }
            catch (Exception) { }

            return LegalChars;
        }

        // Ping host and return true or false depending on response from host.
        public static bool CheckInternet()
        {
            // Sends one ICMP echo with a 32-byte buffer and a 1000 ms timeout. A reply slower than
            // one second, or a network that blocks ICMP, counts as offline, and so does any
            // exception. check_token_expiration relies on this gate.
            try
            {
                Ping ping = new Ping();
                String host = @"8.8.8.8";
                byte[] buffer = new byte[32];
                int timeout = 1000;
                PingOptions pingOptions = new PingOptions();
                PingReply reply = ping.Send(host, timeout, buffer, pingOptions);
                return (reply.Status == IPStatus.Success);
            }
            catch (Exception) { return false; }
        }

        public static bool php_sw_update(string sw_version, out string new_version, out string new_version_url)
        {
            bool update_available = false;
            new_version_url = "";
            new_version = "";

            try
            {
                // Without a connection the method returns false with both outs left "".
                if (CheckForInternetConnection())
                {
                    using (var wb = new WebClient())
                    {
                        var data = new NameValueCollection();
                        data["sw_version"] = sw_version.Replace(@".", @"");

                        var response = wb.UploadValues(@"http://www.racetiming.example/download/software/racetiming/update_rm.php", data);

                        string responseInString = Encoding.Default.GetString(response);

                        List<string> php_content = new List<string>();

                        php_content = responseInString.Split('\n').ToList();

                        // List.Contains compares whole lines, so a reply using "\r\n" leaves
                        // "ok\r" and is treated as no update.
                        if (php_content.Contains("ok"))
                        {
                            update_available = true;

                            new_version = php_content[0];
                            new_version_url = php_content[3];
                        }
                    }
                }
            }
            catch (Exception) { }

            return update_available;
        }
        #endregion

        /// <summary>
        /// Maps a live race id to the id of its only route. It downloads the active race list with
        /// globals.live_token and looks for entries whose id_race equals the argument. For a match
        /// with exactly one route it returns that route's id_race_route; with zero or several
        /// routes, no match, or any failure (network, "" body, missing keys), it returns id_race
        /// unchanged.
        /// </summary>
        public static string LoadIdSingleRoute(string id_race)
        {
            string json_out = id_race;

            try
            {
                string status_out = "";
                var json_result = download_list_races(globals.live_token, out status_out);

                var jo = JObject.Parse(json_result);
                var items = jo["active_races_json"].Children().ToList();

                foreach (var item in items)
                {
                    // An entry without id_race falls back to the argument itself and so always
                    // counts as a match; if several entries match with one route each, the last
                    // one processed decides the result.
                    var item_id_race = item.Value<string>("id_race") ?? id_race;

                    if (item_id_race == id_race)
                    {
                        var subitems = item["routes"].Children().ToList();
                        IList<ActiveRouteRaceDownload> lista_percorsi = new List<ActiveRouteRaceDownload>();

                        foreach (var subitem in subitems)
                        {
                            var serializedItem = subitem.ToObject<ActiveRouteRaceDownload>();
                            lista_percorsi.Add(serializedItem);
                        }

                        if (lista_percorsi.Count == 1)
                        {
                            var serializedItem = item.ToObject<ActiveRaceDownload>();

                            // The list holds exactly one element here, so the loop just takes its
                            // id.
                            foreach (var curr_percorso in lista_percorsi)
                            {
                                json_out = curr_percorso.id_race_route;
                            }
                        }
                    }
                }
            }
            catch { }

            return json_out;
        }

        /// <summary>
        /// Runs an authenticated GET on the search endpoint with the date range and title as query
        /// parameters and returns the RestResponse. Any exception, including the one RestSharp's
        /// GetAsync raises for a failed call, is folded into a new response with
        /// ResponseStatus.Error, the message and the exception, and its StatusCode left at the
        /// default.
        /// </summary>
        public static async Task<RestSharp.RestResponse> get_races_list(string token, string from_date, string to_date, string race_name)
        {
            //search-races?date_range_start=2020-10-01&date_range_end=2020-10-12&race_title_to_search=gara
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                // Each parameter is added with encode set to true, so values such as titles with
                // spaces are URL-encoded in the query string.
                var request = new RestRequest(enpoint_search_race, Method.Get)
                    .AddParameter("date_range_start", from_date, true)
                    .AddParameter("date_range_end", to_date, true)
                    .AddParameter("race_title_to_search", race_name, true);

                response = await client.GetAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Async counterpart of create_race_api that sends the fields as parameters rather than a
        /// JSON body, with the discipline as the original string instead of a parsed number.
        /// Failures are folded into the returned response, as in get_races_list.
        /// </summary>
        public static async Task<RestSharp.RestResponse> create_race(string token, string race_title, String race_date, String race_discipline, string race_time)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                // PostAsync sets the method to POST whatever verb the constructor was given, and
                // RestSharp sends GetOrPost parameters of a POST as form-encoded body fields.
                var request = new RestRequest(enpoint_create_race, Method.Get)
                    .AddParameter("race_title", race_title, true)
                    .AddParameter("race_date", race_date, true)
                    .AddParameter("race_time", race_time, true)
                    .AddParameter("race_discipline_id", race_discipline, true);

                response = await client.PostAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;

        }

        /// <summary>
        /// Same as create_race with id_race as an extra field. Note the parameter order: title,
        /// date, discipline, time.
        /// </summary>
        public static async Task<RestSharp.RestResponse> update_race(string token, string id_race, string race_title, String race_date, String race_discipline, string race_time)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                var request = new RestRequest(enpoint_update_race, Method.Get)
                    .AddParameter("id_race", id_race, true)
                    .AddParameter("race_title", race_title, true)
                    .AddParameter("race_date", race_date, true)
                    .AddParameter("race_time", race_time, true)
                    .AddParameter("race_discipline_id", race_discipline, true);

                response = await client.PostAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Integer arguments are added as parameters, and RestSharp turns them into their text
        /// form, for example 400 becomes "400".
        /// </summary>
        public static async Task<RestSharp.RestResponse> create_race_route(string token, int id_race_live, int race_route_lap_length, int race_route_laps_number, string race_route_description)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                var request = new RestRequest(enpoint_race_route_create, Method.Get)
                    .AddParameter("id_race", id_race_live, true)
                    .AddParameter("race_route_lap_length", race_route_lap_length, true)
                    .AddParameter("race_route_laps_number", race_route_laps_number, true)
                    .AddParameter("race_route_description", race_route_description, true);

                response = await client.PostAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;

        }

        /// <summary>
        /// Sends id_race_route alongside id_race so the server can find the route to change; the
        /// other fields match create_race_route.
        /// </summary>
        public static async Task<RestSharp.RestResponse> update_race_route(string token, int id_race_route_live, int id_race_live, int race_route_lap_length, int race_route_laps_number, string race_route_description)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                var request = new RestRequest(enpoint_race_route_update, Method.Get)
                    .AddParameter("id_race_route", id_race_route_live, true)
                    .AddParameter("id_race", id_race_live, true)
                    .AddParameter("race_route_lap_length", race_route_lap_length, true)
                    .AddParameter("race_route_laps_number", race_route_laps_number, true)
                    .AddParameter("race_route_description", race_route_description, true);

                response = await client.PostAsync(request);

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;

        }

        /// <summary>
        /// Serializes the route sync object with Json.NET and posts it as the JSON body. An
        /// HttpRequestException, which RestSharp's PostAsync raises for a failed call, yields a
        /// response with StatusCode forced to BadRequest whatever the server returned; other
        /// exceptions leave StatusCode at its default.
        /// </summary>
        public static async Task<RestSharp.RestResponse> sync_race_route(string token, int id_race_live, RaceRoutesSync json)
        {
            RestResponse response = new RestResponse();
            try
            {
                string jsonObject = JsonConvert.SerializeObject(json);

                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                var request = new RestRequest(enpoint_sync_routes, Method.Get)
                    .AddJsonBody(jsonObject);

                response = await client.PostAsync(request);

            }
            catch (HttpRequestException httpErr)
            {
                // Callers that check StatusCode therefore see 400 for any failed call in this
                // branch, not the server's actual code.
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = httpErr.Message;
                response.ErrorException = httpErr;

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Same flow as sync_race_route, with the split-time configuration posted to the
        /// split-times synchronize path.
        /// </summary>
        public static async Task<RestSharp.RestResponse> sync_race_intermedi(string token, int id_race_live, IntertempiConfSync json)
        {
            RestResponse response = new RestResponse();
            try
            {
                string jsonObject = JsonConvert.SerializeObject(json);

                string bearer_token = token;

                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);

                var request = new RestRequest(enpoint_sync_intertempi, Method.Get)
                    .AddJsonBody(jsonObject);

                response = await client.PostAsync(request);

            }
            catch (HttpRequestException httpErr)
            {
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = httpErr.Message;
                response.ErrorException = httpErr;

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;

        }

        /// <summary>
        /// Requests the subscriptions for one race by id_race. Failures are folded into the
        /// returned response, with BadRequest set for an HttpRequestException.
        /// </summary>
        public static async Task<RestSharp.RestResponse> get_race_subscriptions(string token, int id_race_live, int results_per_page, string page = "0")
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);
                var request = new RestRequest(enpoint_get_subscriptions, Method.Get)
                    .AddParameter("id_race", id_race_live, true);

                response = await client.GetAsync(request);
                
            }
            catch (HttpRequestException httpErr)
            {
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = httpErr.Message;
                response.ErrorException = httpErr;

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Wraps the list under a single key, so two items give {"subscriptions":[{...},{...}]} and
        /// an empty list gives {"subscriptions":[]}. Every exception, including a failed HTTP call,
        /// leaves StatusCode at its default.
        /// </summary>
        public static async Task<RestSharp.RestResponse> subscriptions_create(string token, List<SubscriptionsLiveCreate> subscriptions)
        {
            RestResponse response = new RestResponse();
            try
            {
                var serialized = Newtonsoft.Json.JsonConvert.SerializeObject(new { subscriptions });

                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);
                var request = new RestRequest(enpoint_create_subscriptions, Method.Get)
                    .AddJsonBody(serialized);

                response = await client.PostAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Same body shape as subscriptions_create, but an HttpRequestException also sets
        /// StatusCode to BadRequest.
        /// </summary>
        public static async Task<RestSharp.RestResponse> subscriptions_update(string token, List<SubscriptionsLiveUpdate> subscriptions)
        {
            RestResponse response = new RestResponse();
            try
            {
                var serialized = Newtonsoft.Json.JsonConvert.SerializeObject(new { subscriptions });

                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);
                var request = new RestRequest(enpoint_update_subscriptions, Method.Get)
                    .AddJsonBody(serialized);

                response = await client.PostAsync(request);
            }
            catch (HttpRequestException httpErr)
            {
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = httpErr.Message;
                response.ErrorException = httpErr;

            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }

        /// <summary>
        /// Posts an already serialized results JSON string as the body. On any exception the
        /// message and the full payload are written to globals.log before the failed response is
        /// returned, so large result sets produce large log entries.
        /// </summary>
        public static async Task<RestSharp.RestResponse> save_results(string token, string json_results)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);
                var request = new RestRequest(enpoint_publish_results, Method.Get)
                    .AddJsonBody(json_results);

                response = await client.PostAsync(request);
            }
            catch (Exception e)
            {
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
                globals.log.Error("LiveVelmetra API save_results: " + e.Message + Environment.NewLine + json_results);
            }
            return response;
        }

        /// <summary>
        /// Removes the results of one race by id_race. Both catch branches set StatusCode to
        /// BadRequest, so any failure here shows as 400.
        /// </summary>
        public static async Task<RestSharp.RestResponse> delete_results(string token, int id_race)
        {
            RestResponse response = new RestResponse();
            try
            {
                string bearer_token = token;
                var options = new RestClientOptions(web_portal)
                {
                    Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(bearer_token, "Bearer")
                };
                var client = new RestClient(options);
                var request = new RestRequest(enpoint_delete_results, Method.Get)
                    .AddParameter("id_race", id_race, true);

                response = await client.PostAsync(request);
            }
            catch (HttpRequestException httpErr)
            {
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = httpErr.Message;
                response.ErrorException = httpErr;

            }
            catch (Exception e)
            {
                response.StatusCode = System.Net.HttpStatusCode.BadRequest;
                response.ResponseStatus = ResponseStatus.Error;
                response.ErrorMessage = e.Message;
                response.ErrorException = e;
            }
            return response;
        }
        /// <summary>
        /// True only when both a route and a fee are set: route 5 with fee 0 gives false, and route
        /// 5 with fee 10 gives true.
        /// </summary>
        public static bool VerificaIscrizioneQuotaPercorso(iscrizioni iscrizione)
        {
            return iscrizione.id_percorso != 0 && iscrizione.quota_iscrizione != 0;
        }

        /// <summary>
        /// Checks the route alone, so an entry with a route and a zero fee passes here but fails
        /// the check above.
        /// </summary>
        public static bool VerificaIscrizionePercorso(iscrizioni iscrizione)
        {
            return iscrizione.id_percorso != 0;
        }
    }
}
