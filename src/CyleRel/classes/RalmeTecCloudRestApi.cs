using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using RestSharp;
using RestSharp.Authenticators.OAuth2;

namespace CyleRel.classes
{
    /// <summary>
    /// Client of the cloud (devices, detections, live monitor, FIDAL/RUNCARD search, account login).
    /// The base address is the setting cloud_api_endpoint (ends in "/"). Every call answers with the
    /// RestResponse, never throws: a failure gives StatusCode 0 and the error in ErrorMessage.
    /// Bodies and answers are JSON with the serializers' property names as they are.
    /// </summary>
    public class RalmeTecCloudRestApi
    {
        public static string endpoint_login = "api/login/";
        public static string endpoint_box_list = "api/box-list/";
        public static string endpoint_box_status_list = "api/box-status-list/";
        public static string endpoint_box_set_status = "api/box-set-status/";
        public static string endpoint_box_detections = "api/box-detections/";
        public static string endpoint_live_results = "api/live-monitor/results/";
        public static string endpoint_live_routes = "api/live-monitor/routes/";
        public static string endpoint_live_categories = "api/live-monitor/categories/";
        public static string endpoint_live_delete_results = "api/live-monitor/results/delete/";
        public static string endpoint_search_athlete = "api/athlete-search/";

        private static async Task<RestResponse> Execute(string token, string resource, Method method, object body = null, Dictionary<string, string> query = null)
        {
            RestResponse response = new RestResponse();
            try
            {
                var options = new RestClientOptions(Properties.Settings.Default.cloud_api_endpoint);
                if (!string.IsNullOrEmpty(token))
                {
                    options.Authenticator = new OAuth2AuthorizationRequestHeaderAuthenticator(token, "Bearer");
                }
                var client = new RestClient(options);
                var request = new RestRequest(resource, method);
                if (body != null)
                {
                    request.AddStringBody(JsonSerializer.Serialize(body, body.GetType()), ContentType.Json);
                }
                if (query != null)
                {
                    foreach (var q in query) request.AddQueryParameter(q.Key, q.Value);
                }
                // ExecuteAsync does not throw on an error status, so the callers read StatusCode and Content.
                response = await client.ExecuteAsync(request);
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
        /// Cloud account login: {"username","password"} -> 200 with CloudLoginSerializer, 401 otherwise.
        /// </summary>
        public static async Task<RestResponse> login(string username, string password)
        {
            return await Execute(null, endpoint_login, Method.Post, new { username, password });
        }

        /// <summary>
        /// Devices of the account: 200 with DeviceListSerializer (box_list holds the JSON list of DeviceSerializer).
        /// </summary>
        public static async Task<RestResponse> get_device_list(string token)
        {
            return await Execute(token, endpoint_box_list, Method.Get);
        }

        /// <summary>
        /// Status of the given cloud devices, keyed by box_id. No devices, no token or a failed call give an
        /// empty dictionary.
        /// </summary>
        public static async Task<Dictionary<string, DeviceStatusSerializer>> GetListStatusCloud(string token, List<string> lst_box_id)
        {
            Dictionary<string, DeviceStatusSerializer> dic = new Dictionary<string, DeviceStatusSerializer>();
            if (string.IsNullOrEmpty(token) || lst_box_id == null || lst_box_id.Count == 0) return dic;
            try
            {
                RestResponse res = await Execute(token, endpoint_box_status_list, Method.Post, new { box_ids = lst_box_id });
                if (res.StatusCode == System.Net.HttpStatusCode.OK)
                {
                    foreach (var s in JsonSerializer.Deserialize<List<DeviceStatusSerializer>>(res.Content))
                    {
                        dic[s.box_id] = s;
                    }
                }
            }
            catch (Exception e)
            {
                globals.log?.Error("cloud status list: " + e.Message);
            }
            return dic;
        }

        /// <summary>
        /// Starts (reader_status true) or stops the reader of a cloud device: 200 when done.
        /// </summary>
        public static async Task<RestResponse> set_box_status(string token, DeviceSetStatusSerializer status)
        {
            return await Execute(token, endpoint_box_set_status, Method.Post, status);
        }

        /// <summary>
        /// Detections of a device between two local times: 200 with a list of ChipDetectionsSerializer.
        /// </summary>
        public static async Task<RestResponse> get_device_detections(string token, string box_id, DateTime from, DateTime to)
        {
            return await Execute(token, endpoint_box_detections, Method.Get, null, new Dictionary<string, string>
            {
                { "box_id", box_id },
                { "date_from", from.ToString("yyyy-MM-ddTHH:mm:ss.fff") },
                { "date_to", to.ToString("yyyy-MM-ddTHH:mm:ss.fff") },
            });
        }

        /// <summary>
        /// Live monitor: one athlete's result for the cloud race id_gara (201 when stored).
        /// </summary>
        public static async Task<RestResponse> live_results(string token, LiveMonitorResultsSerializer result)
        {
            return await Execute(token, endpoint_live_results, Method.Post, result);
        }

        /// <summary>
        /// Live monitor: the race's routes (201 when stored).
        /// </summary>
        public static async Task<RestResponse> live_routes(string token, LiveMonitorRouteSerializer routes)
        {
            return await Execute(token, endpoint_live_routes, Method.Post, routes);
        }

        /// <summary>
        /// Live monitor: the race's categories (201 when stored).
        /// </summary>
        public static async Task<RestResponse> live_categories(string token, LiveMonitorCategoriesSerializer categories)
        {
            return await Execute(token, endpoint_live_categories, Method.Post, categories);
        }

        /// <summary>
        /// Live monitor: deletes every result of the race (200 when done).
        /// </summary>
        public static async Task<RestResponse> live_delete_results(string token, LiveMonitorResultsDeleteSerializer race)
        {
            return await Execute(token, endpoint_live_delete_results, Method.Post, race);
        }

        /// <summary>
        /// Searches an athlete by name in the membership database db ("fidal" or "runcard") with the
        /// user's FIDAL credentials: 200 with FidalResponseSerializer.
        /// </summary>
        public static async Task<RestResponse> search_fidal_athlete(string token, string username, string password, string nome, string cognome, string db)
        {
            return await Execute(token, endpoint_search_athlete, Method.Post, new { username, password, nome, cognome, db });
        }
    }
}
