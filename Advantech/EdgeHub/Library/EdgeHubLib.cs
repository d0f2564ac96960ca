/*
 * Wraps a REST device-management API in a client that keeps state between calls. A station list is
 * fetched first and gives the base URL. Login stores the user's tenants, and choosing a tenant
 * opens the org-scoped calls that list, create and delete devices. Other calls fetch credentials,
 * profiles, parameters, firmware and configuration files, or tell devices to take them. Most
 * operations come as an async Task<bool> plus a blocking wrapper through AsyncHelpers.RunSync. A
 * successful call leaves its result in a private cache field that an out-parameter getter or
 * property reads later, and HTTP failures mostly record status and body through UpdateErrorStatus.
 * The usual order is HttpGetStationList, HttpLogin, HttpSetTenant, then device calls, while a
 * timer started by the blocking login refreshes the session until Logout.
 */
using Advantech.AdamForm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Timers;
using System.Threading.Tasks;

namespace Advantech.EdgeHub.Library
{
    public class EdgeHubLib
    {
        /// <summary>
        /// Named numeric codes grouped by hundreds: 4000–4003 cover permission, a repeated MAC or
        /// device name and a reached quota, 4101–4102 a device tied to a group or object, and 4200
        /// an inactive account.
        /// </summary>
        public enum EdgeHubErrorCode
        {
            User_NoPermission = 4000,
            MAC_Repeated = 4001,
            DeviceName_Repeated = 4002,
            DeviceQuota_Reached = 4003,
            DeviceInGroup = 4101,
            DeviceBoundInObject = 4102,
            UserAccountIsInactive = 4200,
        }
        /// <summary>
        /// One transport is shared by every request, the sync wrappers and the refresh timer. No
        /// token is kept in this class, and Logout clears this client's cookies, so requests after
        /// login carry only what this client itself holds.
        /// </summary>
        private IAdvHttpClient m_advHttpClient;

        /// <summary>
        /// Written by UpdateErrorStatus and, for the station list, directly. It is never reset on
        /// success, so after a later success GetLastErrorStatus still reports the earlier failure.
        /// </summary>
        private HttpStatusCode m_lastErrorStatus;
        private String m_lastErrorContent;
        /// <summary>
        /// Turns true when a call routed through UpdateErrorStatus gets 401, including the timer's
        /// refresh; only a successful HttpLoginAsync sets it back to false.
        /// </summary>
        private bool m_isTokenExpired;
        /// <summary>
        /// Null until HttpGetAdamSupportListAsync succeeds and null again after Logout; it shapes
        /// the device-list type filter and every product-id lookup.
        /// </summary>
        private List<Category> m_supportedProductList;
        /// <summary>
        /// Replaced by each successful HttpGetDeviceCredentialAsync and exposed as
        /// CurrentDevCredential.
        /// </summary>
        private EdgeHubCredential m_currentDevCredential;
        private EdgeHubCertProfile m_currentDevCertProfile;
        /// <summary>
        /// Filled only by HttpGetDeviceCredentialListAsync; GetDeviceCredentialList enumerates it,
        /// so that fetch must have succeeded first.
        /// </summary>
        private EdgeHubCredential[] m_currentDevCredentialList;
        /// <summary>
        /// Overwritten by HttpGetDeviceProfileAsync and read back by GetMqttCfgPayload through
        /// RetrivedDeviceProfile.
        /// </summary>
        private EdgeHubDeviceProfile m_retrivedDeviceProfile;
        private List<EdgeHubParameterMessage> m_retrivedDeviceParameter;
        private List<EdgeHubFirmwareInfo> m_edgeHubFirmwareInfo;
        private List<EdgeHubConfigurationFileInfo> m_edgeHubConfigurationFileInfo;
        /// <summary>
        /// OTA job ids from the last successful firmware push, one per element of the response's
        /// _id array, in response order.
        /// </summary>
        private string[] m_otaId;
        /// <summary>
        /// Holds the record found by the last successful HttpGetDeviceFwOtaRecordAsync; a failed
        /// search leaves the previous value here.
        /// </summary>
        private OtaRecord m_otaRecord;
        /// <summary>
        /// Fires every 9 × 60 × 1000 = 540000 ms, nine minutes, and repeats because AutoReset is
        /// true. It is created disabled and switched on only by the blocking HttpLogin.
        /// </summary>
        private System.Timers.Timer m_refreshTimer;
        /// <summary>
        /// Base for every relative endpoint. Login sets it from the chosen station's url_apidm. The
        /// account, activation and password-reset calls also set it, since they take a station
        /// index without logging in.
        /// </summary>
        private string m_apiUrlBase;
        public bool IsLogin
        {
            get; private set;
        }
        private string m_userName = "";
        public string UserName
        {
            get { return m_userName; }
        }
        private string m_password = "";
        public string Password
        {
            get { return m_password; }
        }

        /// <summary>
        /// Set only by a HttpLoginAsync call whose index passes the range check; it is 0 before any
        /// login.
        /// </summary>
        public int SelctedStationIndex { get; private set; }
        private List<Station> m_stationList = new List<Station>();
        private List<Tenant> m_tenant = new List<Tenant>();
        private List<AdvDevice> m_deviceList = new List<AdvDevice>();
        /// <summary>
        /// -1 means no tenant is chosen, and the tenant-scoped calls return false while it is -1.
        /// HttpSetTenantAsync assigns it before posting, so a failed POST still leaves the new
        /// index selected. Logout returns it to -1.
        /// </summary>
        private int m_selctedTenantIndex = -1;
        /// <summary>
        /// Org position used by HttpGetDeviceList when none is given, which is the first org of the
        /// selected tenant.
        /// </summary>
        public const int DefaultOrgenziationIndex = 0;
        public EdgeHubCredential CurrentDevCredential
        {
            get { return m_currentDevCredential; }
        }
        public EdgeHubDeviceProfile RetrivedDeviceProfile
        {
            get { return m_retrivedDeviceProfile; }
        }
        public List<EdgeHubParameterMessage> RetrivedDeviceParameter
        {
            get { return m_retrivedDeviceParameter; }
        }
        public EdgeHubCertProfile CurrentCertProfile
        {
            get { return m_currentDevCertProfile; }
        }
        /// <summary>
        /// The timer handler is wired here but stays idle until a blocking login succeeds, so a new
        /// instance makes no network calls by itself.
        /// </summary>
        public EdgeHubLib()
        {
            IsLogin = false;
            m_advHttpClient = new AdvHttpClient();
            // The interval is in milliseconds: 9 × 60 × 1000 gives nine minutes between refresh
            // attempts.
            m_refreshTimer = new System.Timers.Timer(9 * 60 * 1000);
            m_refreshTimer.Elapsed += OnRefreshToken;
            m_refreshTimer.AutoReset = true;
            m_refreshTimer.Enabled = false;
        }
        /// <summary>
        /// Runs on a timer thread. The bool result is dropped, so a failed refresh is seen only
        /// later through IsTokenExpired and the last-error getters.
        /// </summary>
        private void OnRefreshToken(Object sender, ElapsedEventArgs e)
        {
            HttpRfreshToken();
        }
        /// <summary>
        /// Clears credentials, tenants, devices, the support list and the HTTP cookies, but keeps
        /// the station list, SelctedStationIndex and m_apiUrlBase. HttpLogin can therefore be
        /// called again without fetching stations first.
        /// </summary>
        public void Logout()
        {
            m_refreshTimer.Enabled = false;
            IsLogin = false;
            m_userName = "";
            m_password = "";
            m_tenant.Clear();
            m_selctedTenantIndex = -1;
            m_deviceList.Clear();
            m_supportedProductList = null;
            m_advHttpClient.ClearCookies();
        }

        public bool HttpGetStationList()
        {
            return AsyncHelpers.RunSync(() => HttpGetStationListAsync());
        }


        /// <summary>
        /// A successful reply replaces the whole station list, which later calls index by
        /// stationIndex.
        /// </summary>
        public async Task<bool> HttpGetStationListAsync()
        {
            // ADAM_EDGEHUB_STATIONS (a setting) names another station list, e.g. a stand-in's.
            string apiUrl = Environment.GetEnvironmentVariable("ADAM_EDGEHUB_STATIONS") ?? "https://station-directory.example/api/stationList";
            HttpResponse res = await m_advHttpClient.GetAsync(apiUrl);

            if (res.IsSuccess)
            {
                try
                {
                    // A body that fails to parse lands in the catch and returns false, with the
                    // earlier station list still in place and no error status recorded.
                    m_stationList = Newtonsoft.Json.JsonConvert.DeserializeObject<StationList>(res.Content).stationList;
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }
            else
            {
                // Stored directly rather than through UpdateErrorStatus, so a 401 from the station
                // directory does not mark the token expired.
                m_lastErrorStatus = res.StatusCode;
                m_lastErrorContent = res.Content;
                return false;
            }
        }

        /// <summary>
        /// Names come out in station order, so a position in this list is the stationIndex that
        /// HttpLogin, HttpCreateAccountAndTenant and the password and activation calls expect.
        /// </summary>
        public void GetStationList(out List<string> stationList)
        {
            stationList = new List<string>();
            foreach (var ownInfo in m_stationList)
            {
                stationList.Add(ownInfo.name);
            }
        }

        public int GetStationIdx()
        {
            return SelctedStationIndex;
        }
        /// <summary>
        /// Only this blocking path starts the refresh timer; a caller awaiting HttpLoginAsync
        /// directly gets no automatic refresh.
        /// </summary>
        public bool HttpLogin(string userName, string password, int stationIndex)
        {
            bool bRet = AsyncHelpers.RunSync(() => HttpLoginAsync(userName, password, stationIndex));
            if (bRet)
            {
                m_refreshTimer.Enabled = true;
            }
            return bRet;
        }

        public async Task<bool> HttpLoginAsync(string userName, string password, int stationIndex)
        {
            // An index at or past the count, e.g. 3 with three stations, returns false before any
            // field changes.
            if (stationIndex >= m_stationList.Count)
            {
                return false;
            }
            // From here on, station selection and the base URL change even if the login request
            // below fails.
            SelctedStationIndex = stationIndex;

            m_apiUrlBase = m_stationList[SelctedStationIndex].url_apidm;

            // Name and password are stored before the request, so they stay set after a failed
            // login. HttpGetDeviceCredentialAsync later sends them again in its body.
            m_userName = userName;
            m_password = password;
            var fetchUrl = m_apiUrlBase + "/connect/login";

            var content = new { userName = m_userName, password = m_password };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                try
                {
                    // The tenant list from the reply replaces any earlier one. A body that cannot
                    // be parsed returns false without recording an error status.
                    var obj = Newtonsoft.Json.JsonConvert.DeserializeObject<LoginResponse>(res.Content);
                    m_tenant = obj.Tenant;
                    IsLogin = true;
                    m_isTokenExpired = false;
                    return true;
                }
                catch (Exception ex)
                {

                    return false;
                }
            }
            else
            {
                UpdateErrorStatus(res);
                return false;
            }
        }

        public string GetLastErrorContent()
        {
            return m_lastErrorContent;
        }

        public HttpStatusCode GetLastErrorStatus()
        {
            return m_lastErrorStatus;
        }

        public bool IsTokenExpired()
        {
            return m_isTokenExpired;
        }
        /// <summary>
        /// Order matches m_tenant, so a position here is the tenantIdx for HttpSetTenant.
        /// </summary>
        public void GetTenantList(out List<string> tenantList)
        {
            tenantList = new List<string>();
            foreach (var ownInfo in m_tenant)
            {
                tenantList.Add(ownInfo.Name);
            }
        }
        /// <summary>
        /// Empty until a tenant is selected. Positions match the org indexes taken by
        /// HttpGetDeviceList, HttpGetDeviceCredential and HttpCreateDevice.
        /// </summary>
        public void GetOrgList(out List<string> orgList)
        {
            orgList = new List<string>();
            if (m_selctedTenantIndex >= 0)
            {
                foreach (var org in m_tenant[m_selctedTenantIndex].Org)
                {
                    orgList.Add(org.Name);
                }
            }
        }
        public int GetSelectedTenantIdx()
        {
            return m_selctedTenantIndex;
        }
        public bool HttpSetTenant(int tenantIdx)
        {
            return AsyncHelpers.RunSync(() => HttpSetTenantAsync(tenantIdx));
        }


        /// <summary>
        /// The selection is kept locally and also posted to the server with the tenant's id. Later
        /// org-scoped calls read their org ids from this tenant.
        /// </summary>
        public async Task<bool> HttpSetTenantAsync(int tenantIdx)
        {
            if (tenantIdx >= m_tenant.Count)
            {
                return false;
            }
            m_selctedTenantIndex = tenantIdx;
            // Needs m_apiUrlBase, so a station must already have been chosen by login.
            string fetchUrl = m_apiUrlBase + "/connect/set/tenant";
            var content = new { tenantId = m_tenant[m_selctedTenantIndex].TenantId };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        /// <summary>
        /// Shared failure path for most calls. It keeps status and body for GetLastErrorStatus and
        /// GetLastErrorContent, and treats 401 Unauthorized as an expired session.
        /// </summary>
        private void UpdateErrorStatus(HttpResponse httpResponse)
        {
            m_lastErrorStatus = httpResponse.StatusCode;
            m_lastErrorContent = httpResponse.Content;
            if (m_lastErrorStatus == HttpStatusCode.Unauthorized)
            {
                m_isTokenExpired = true;
            }
        }
        public bool HttpGetDeviceList(int orgIdx = DefaultOrgenziationIndex)
        {
            return AsyncHelpers.RunSync(() => HttpGetDeviceListAsync(orgIdx));
        }

        public async Task<bool> HttpGetDeviceListAsync(int orgIdx)
        {
            // No tenant selected means there is no org list to take an id from.
            if (m_selctedTenantIndex == -1)
            {
                return false;
            }

            if (orgIdx >= m_tenant[m_selctedTenantIndex].Org.Count)
            {
                return false;
            }
            // Type filter sent to the server. It is only "ADAM-6050" until the support list is
            // loaded; after that it holds every product name across all categories, joined with
            // commas.
            string devlist = "ADAM-6050";
            if (m_supportedProductList != null && m_supportedProductList.Count > 0)
            {
                devlist = "";
                foreach (var category in m_supportedProductList)
                {
                    foreach (var product in category.Products)
                    {
                        devlist = devlist + product.Name + ",";
                    }
                }
                // Drops the trailing comma, e.g. products A and B build "A,B," which becomes
                // "A,B".
                devlist = devlist.Remove(devlist.Length - 1);
            }
            // Only page 1 is requested, with the org id taken from the selected tenant's org at
            // orgIdx.
            string fetchUrl = string.Format("/connect/device/list?orgId={0}&page=1&type={1}", m_tenant[m_selctedTenantIndex].Org[orgIdx].OrgId, devlist);

            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                // Replaces the cached list that GetDeviceList hands out.
                m_deviceList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<AdvDevice>>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        public bool HttpUloadConfigureFileByUser(string moduleName, string fileName, int fileSize, string base64FileContent, string fileComments)
        {
            return AsyncHelpers.RunSync(() => HttpUloadConfigureFileByUserAsync(moduleName, fileName, fileSize, base64FileContent, fileComments));
        }

        /// <summary>
        /// Posts a file the caller has already Base64-encoded, with its size and comment.
        /// HttpGetDeviceConfigurationListAsync reads the same groupconfig path and
        /// HttpDeleteConfigurationFileAsync deletes through it.
        /// </summary>
        async private Task<bool> HttpUloadConfigureFileByUserAsync(string moduleName,
            string cfgFileName, int cfgFileSize, string base64FileContent, string fileComments)
        {
            string fetchUrl = string.Format("/connect/device/groupconfig");
            fetchUrl = m_apiUrlBase + fetchUrl;

            var content = new
            {
                moduleName = moduleName,
                name = cfgFileName,
                size = cfgFileSize,
                content = base64FileContent,
                comments = fileComments
            };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);

            return false;
        }
        public bool HttpNotifyDeviceToDownloadConfigurationFile(int[] deviceId, string groupCfgId, int cmd, int type)
        {
            return AsyncHelpers.RunSync(() => HttpNotifyDeviceToDownloadConfigurationFileAsync(deviceId, groupCfgId, cmd, type));
        }

        /// <summary>
        /// Asks the server to send configuration groupCfgId to each device in deviceId; cmd and
        /// type are passed through unchanged.
        /// </summary>
        async private Task<bool> HttpNotifyDeviceToDownloadConfigurationFileAsync(int[] deviceId, string groupCfgId, int otaCmd, int type)
        {
            string fetchUrl = string.Format("/connect/device/groupconfig/ota");
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                deviceId = deviceId,
                groupCfgId = groupCfgId,
                cmd = otaCmd,
                type = type
            };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);


            return false;
        }
        //---------------------Task: OTA firmware--------------------------
        public bool HttpNotifyDeviceToUpgradeFw(int[] deviceId, string fwId, int cmd, out string[] otaId)
        {
            // otaId stays null unless the push succeeded, so callers can test it as well as the
            // bool.
            otaId = null;
            bool bRet = AsyncHelpers.RunSync(() => HttpNotifyDeviceToUpgradeFwAsync(deviceId, fwId, cmd));
            if (bRet)
            {
                otaId = m_otaId;
            }
            return bRet;
        }

        /// <summary>
        /// On success the returned OTA ids are cached in m_otaId for the blocking wrapper's out
        /// parameter.
        /// </summary>
        async private Task<bool> HttpNotifyDeviceToUpgradeFwAsync(int[] deviceId, string fwId, int otaCmd)
        {
            string fetchUrl = string.Format("/connect/device/firmware/ota");
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                deviceId = deviceId,
                firmwareId = fwId,
                cmd = otaCmd
            };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                Newtonsoft.Json.Linq.JObject obj = Newtonsoft.Json.Linq.JObject.Parse(res.Content);
                // Count() enumerates the children of the _id token, e.g. an _id holding two
                // entries gives a two-element m_otaId in the same order.
                int count = obj["_id"].Count();
                m_otaId = new string[count];
                for (int i = 0; i < count; i++)
                {

                    m_otaId[i] = obj["_id"][i].ToString();
                }
                return true;
            }
            UpdateErrorStatus(res);


            return false;
        }

        public bool HttpGetDeviceFwOtaRecord(int deviceId, string otaId, out OtaRecord otaRecord)
        {
            // Stays null when the fetch fails or the id is not found.
            otaRecord = null;
            bool bRet = AsyncHelpers.RunSync(() => HttpGetDeviceFwOtaRecordAsync(deviceId, otaId));
            if (bRet)
            {
                otaRecord = m_otaRecord;
            }
            return bRet;
        }
        /// <summary>
        /// Looks for otaId among the device's OTA records, but only the first page of ten, sorted
        /// by settime, is fetched.
        /// </summary>
        async private Task<bool> HttpGetDeviceFwOtaRecordAsync(int deviceId, string otaId)
        {
            string fetchUrl = string.Format("/connect/device/firmware/ota/dev/{0}", deviceId);
            fetchUrl = m_apiUrlBase + fetchUrl;

            fetchUrl += "?page=1&perpage=10&sortby=settime";
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                EdgeHubOtaRecords obj = Newtonsoft.Json.JsonConvert.DeserializeObject<EdgeHubOtaRecords>(res.Content);
                foreach (OtaRecord ota in obj.Data)
                {
                    if (ota.Id == otaId)
                    {
                        m_otaRecord = ota;
                        return true;
                    }
                }
                // An id not on that page gives false without calling UpdateErrorStatus, so the
                // last-error fields still describe an older failure.
                return false;
            }
            UpdateErrorStatus(res);
            return false;
        }

        //---------------------Task Update Configuration file, Firmware ------------------------------
        public bool HttpGetDeviceConfigurationList(int deviceId, out List<EdgeHubConfigurationFileInfo> edgeHubConfigInfo)
        {
            edgeHubConfigInfo = new List<EdgeHubConfigurationFileInfo>();
            // The deviceId argument is not passed on; the async call reads the whole groupconfig
            // list.
            bool bRet = AsyncHelpers.RunSync(() => HttpGetDeviceConfigurationListAsync());
            if (bRet)
            {
                foreach (EdgeHubConfigurationFileInfo cfg in m_edgeHubConfigurationFileInfo)
                {
                    edgeHubConfigInfo.Add(cfg);
                }
            }
            return bRet;
        }
        /// <summary>
        /// GET on the same groupconfig path used for upload and delete; the result replaces
        /// m_edgeHubConfigurationFileInfo.
        /// </summary>
        async private Task<bool> HttpGetDeviceConfigurationListAsync()
        {
            string fetchUrl = string.Format("/connect/device/groupconfig");
            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                m_edgeHubConfigurationFileInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<EdgeHubConfigurationFileInfo>>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        /// <summary>
        /// The out list is built fresh and stays empty when the fetch fails.
        /// </summary>
        public bool HttpGetDeviceFirmwareList(int deviceId, out List<EdgeHubFirmwareInfo> edgeHubFirmwareInfo)
        {
            edgeHubFirmwareInfo = new List<EdgeHubFirmwareInfo>();
            bool bRet = AsyncHelpers.RunSync(() => HttpGetDeviceFirmwareListAsync(deviceId));
            if (bRet)
            {
                foreach (EdgeHubFirmwareInfo fw in m_edgeHubFirmwareInfo)
                {
                    edgeHubFirmwareInfo.Add(fw);
                }
            }
            return bRet;
        }
        async public Task<bool> HttpGetDeviceFirmwareListAsync(int deviceId)
        {
            string fetchUrl = string.Format("/connect/device/firmware/dev/{0}", deviceId);
            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                m_edgeHubFirmwareInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<List<EdgeHubFirmwareInfo>>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        //---------------------Task Get Device Profile ------------------------------
        public bool HttpGetDeviceProfile(int deviceId)
        {
            return AsyncHelpers.RunSync(() => HttpGetDeviceProfileAsync(deviceId));
        }

        /// <summary>
        /// Caches the profile in RetrivedDeviceProfile, whose IoConfig GetMqttCfgPayload reads.
        /// </summary>
        async public Task<bool> HttpGetDeviceProfileAsync(int deviceId)
        {
            string fetchUrl = string.Format("/connect/device/profile/{0}", deviceId);

            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                m_retrivedDeviceProfile = Newtonsoft.Json.JsonConvert.DeserializeObject<EdgeHubDeviceProfile>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        //---------------------Task Delete Device ------------------------------
        public bool HttpDeleteDevice(int deviceId)
        {
            return AsyncHelpers.RunSync(() => HttpDeleteDeviceAsync(deviceId));
        }

        /// <summary>
        /// Issues DELETE on the device's path with no body; on success the cached device list is
        /// not updated until HttpGetDeviceList runs again.
        /// </summary>
        async public Task<bool> HttpDeleteDeviceAsync(int deviceId)
        {
            string fetchUrl = string.Format("/connect/device/delete/{0}", deviceId);
            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.DeleteAsync(fetchUrl);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        //---------------------Task Get Device Parameter ------------------------------
        public bool HttpGetDeviceParameter(int deviceId)
        {
            return AsyncHelpers.RunSync(() => HttpGetDeviceParameterAsync(deviceId));
        }

        /// <summary>
        /// Caches the list in RetrivedDeviceParameter; GetMqttCfgPayload takes its first element.
        /// </summary>
        async public Task<bool> HttpGetDeviceParameterAsync(int deviceId)
        {
            string fetchUrl = string.Format("/connect/device/param/{0}", deviceId);
            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res;
            res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                m_retrivedDeviceParameter = Newtonsoft.Json.JsonConvert.DeserializeObject<List<EdgeHubParameterMessage>>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }


        /// <summary>
        /// Returns a new list on each call, so adding to or removing from it leaves m_deviceList
        /// unchanged.
        /// </summary>
        public void GetDeviceList(out List<AdvDevice> deviceList)
        {
            deviceList = new List<AdvDevice>();
            foreach (var dev in m_deviceList)
            {
                deviceList.Add(dev);
            }
        }
        public void GetDeviceCredentialList(out List<EdgeHubCredential> deviceCredentialList)
        {
            deviceCredentialList = new List<EdgeHubCredential>();

            foreach (var cred in m_currentDevCredentialList)
            {
                deviceCredentialList.Add(cred);
            }
        }
        public bool HttpGetDeviceCredential(int orgIdx, String macAddress)
        {
            return AsyncHelpers.RunSync(() => HttpGetDeviceCredentialAsync(orgIdx, macAddress));
        }

        public bool HttpGetCertProfile(String module_name)
        {
            return AsyncHelpers.RunSync(() => HttpGetCertProfileAsync(module_name));
        }
        public bool HttpRfreshToken()
        {
            return AsyncHelpers.RunSync(() => HttpRfreshTokenAsync());
        }
        /// <summary>
        /// Posts no body and waits at most two seconds. A 401 reply sets the expired flag through
        /// UpdateErrorStatus.
        /// </summary>
        async private Task<bool> HttpRfreshTokenAsync()
        {
            string fetchUrl = "/connect/token/refresh";
            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, null, TimeSpan.FromSeconds(2));
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        public bool HttpGetDeviceCredentialList(int[] deviceIdList)
        {
            return AsyncHelpers.RunSync(() => HttpGetDeviceCredentialListAsync(deviceIdList));
        }

        /// <summary>
        /// Exceptions thrown by the transport are caught and become false with no error status
        /// recorded; HTTP failures go through UpdateErrorStatus as usual.
        /// </summary>
        async private Task<bool> HttpGetDeviceCredentialListAsync(int[] deviceIdList)
        {
            string fetchUrl = "/connect/device/credential/list";
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                deviceId = deviceIdList
            };
            HttpResponse res;
            try
            {
                res = await m_advHttpClient.PostAsync(fetchUrl, content);
            }
            catch (Exception ex)
            {
                return false;
            }
            if (res.IsSuccess)
            {
                m_currentDevCredentialList = Newtonsoft.Json.JsonConvert.DeserializeObject<EdgeHubCredential[]>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        /// <summary>
        /// Needs a selected tenant and an org index inside it. It sends the name and password
        /// stored at login together with the MAC and org id, and caches the reply as
        /// CurrentDevCredential.
        /// </summary>
        public async Task<bool> HttpGetDeviceCredentialAsync(int orgIdx, String macAddress)
        {
            if (m_selctedTenantIndex == -1)
            {
                return false;
            }
            
            if (orgIdx >= m_tenant[m_selctedTenantIndex].Org.Count)
            {
                return false;
            }
            int orgId = m_tenant[m_selctedTenantIndex].Org[orgIdx].OrgId;
            String fetchUrl = "/connect/device/credential";
            fetchUrl = m_apiUrlBase + fetchUrl;

            var content = new
            {
                userName = m_userName,
                password = m_password,
                macAddress = macAddress,
                orgId = orgId,
            };
            HttpResponse res;
            try
            {
                res = await m_advHttpClient.PostAsync(fetchUrl, content);
            }
            catch (Exception ex)
            {
                return false;
            }
            if (res.IsSuccess)
            {
                m_currentDevCredential = Newtonsoft.Json.JsonConvert.DeserializeObject<EdgeHubCredential>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        /// <summary>
        /// The module name is appended directly to the query string; the reply is cached as
        /// CurrentCertProfile.
        /// </summary>
        public async Task<bool> HttpGetCertProfileAsync(String module_name)
        {
            String fetchUrl = "/connect/cert/profile?module="
                + module_name;

            fetchUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res;
            try
            {
                res = await m_advHttpClient.GetAsync(fetchUrl);
            }
            catch (Exception ex)
            {
                return false;
            }
            if (res.IsSuccess)
            {
                m_currentDevCertProfile = Newtonsoft.Json.JsonConvert.DeserializeObject<EdgeHubCertProfile>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        /// <summary>
        /// Points m_apiUrlBase at the chosen station before posting, so this works without a login.
        /// Only the names, email and tenant name are filled in; the other AccountInfo fields are
        /// sent empty or zero.
        /// </summary>
        public async Task<bool> HttpCreateAccountAndTenantAsync(int stationIndex, string firstName, string lastName, string email, string tenantName)
        {
            string fetchUrl = "/connect/subscription/bi";
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            fetchUrl = m_apiUrlBase + fetchUrl;

            AccountInfo cabInfo = new AccountInfo
            {
                FirstName = firstName,
                LastName = lastName,
                Job = "",
                Company = "",
                ContactNo = "",
                ParentId = "",
                Email = email,
                Region = "",
                TenantId = "",
                Name = tenantName,
                Industry = "",
                Purpose = "",
                SalesMail = "",
                AdditionalUsers = "",
                DeviceLimit = 0,
                ParamLimit = 0
            };

            HttpResponse res;
            try
            {
                res = await m_advHttpClient.PostAsync(fetchUrl, cabInfo);
            }
            catch (Exception ex)
            {
                return false;
            }
            if (res.IsSuccess)
            {
                var registeredInfo = Newtonsoft.Json.JsonConvert.DeserializeObject<RegisteredInfo>(res.Content);
                return true;
            }

            UpdateErrorStatus(res);
            return false;
        }


        /// <summary>
        /// Built from the station's url by replacing "pivot-api-hub" with "portal-dataconnect" and
        /// adding a fixed subscribe-print route. A url without that text is used unchanged apart
        /// from the added route.
        /// </summary>
        public String GetAgreementUrl(int stationIndex)
        {
            return m_stationList[stationIndex].url.Replace("pivot-api-hub", "portal-dataconnect") + "/#/subscribe/print?pnType=null";
        }

        public bool HttpCreateAccountAndTenant(int stationIndex, string firstName, string lastName,
            string email, string tenantName)
        {
            return AsyncHelpers.RunSync(() => HttpCreateAccountAndTenantAsync(stationIndex, firstName, lastName, email, tenantName));
        }
        public bool HttpCreateDevice(int orgIdx, string catalog, string productType,
            string deviceName, string macAddress, string imageString)
        {
            return AsyncHelpers.RunSync(() => HttpCreateDeviceAsync(orgIdx, catalog, productType,
            deviceName, macAddress, imageString));
        }

        /// <summary>
        /// Resolves the product id from catalog plus type, or from type alone when catalog is null.
        /// An unmatched name gives -1, and that value is still sent.
        /// </summary>
        public async Task<bool> HttpCreateDeviceAsync(int orgIdx, string catalog, string productType,
            string deviceName, string macAddress, string imageString)
        {
            if (m_selctedTenantIndex == -1)
            {
                return false;
            }

            if (orgIdx >= m_tenant[m_selctedTenantIndex].Org.Count)
            {
                return false;
            }
            int orgId = m_tenant[m_selctedTenantIndex].Org[orgIdx].OrgId;
            int prodId;
            if (catalog == null)
            {
                prodId = GetProductId(productType);
            }
            else
            {
                prodId = GetProductId(catalog, productType);
            }
            string fetchUrl = "/connect/device/create";
            string apiUrl = m_apiUrlBase + fetchUrl;
            // The device name is copied into all four language slots and the MAC becomes serialNo.
            // protocolType 4 and mode 1 are sent as fixed values.
            var content = new CreateDeviceBody
            {
                prod_id = new int[] { prodId },
                nameLangId = -1,
                orgId = orgId,
                name = new DeviceName { en = deviceName, zh_cn = deviceName, zh_tw = deviceName, ja = deviceName },
                descLangId = -1,
                desc = new DeviceDesc { en = "", zh_cn = "", zh_tw = "", ja = "" },
                type = productType,
                serialNo = macAddress,
                protocolType = 4,
                isSystemTimestamp = false,
                mode = 1,
                useX509 = false
            };
            // When an image is given, it is sent as a PNG data URI built from the caller's Base64
            // text.
            if (imageString != null)
            {
                content.img = "data:image/png;base64," + imageString;
            }
            
            HttpResponse res = await m_advHttpClient.PostAsync(apiUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        } 
        /// <summary>
        /// Reads m_supportedProductList without a null test, so the support list must be loaded
        /// first. The break ends only the product loop, so if two categories share the catalog name
        /// and both hold the product, the later one's id is kept.
        /// </summary>
        private int GetProductId(string catalog, string product)
        {
            int productId = -1;
            foreach (var category in m_supportedProductList)
            {
                if (category.Name == catalog)
                {
                    foreach (var prod in category.Products)
                    {
                        if (prod.Name == product)
                        {
                            productId = prod.Id;
                            break;
                        }
                    }
                }
            }
            return productId;
        }
        /// <summary>
        /// Returns -1 when the support list is null or no product has this name. The break ends
        /// only the inner loop, so a name found in several categories gives the id from the last of
        /// them.
        /// </summary>
        public int GetProductId(string product)
        {
            int productId = -1;
            if (m_supportedProductList != null)
            {
                foreach (var category in m_supportedProductList)
                {
                    foreach (var prod in category.Products)
                    {
                        if (prod.Name == product)
                        {
                            productId = prod.Id;
                            break;
                        }
                    }
                }
            }
            return productId;
        }
        public bool HttpGetAdamSupportList()
        {
            return AsyncHelpers.RunSync(() => HttpGetAdamSupportListAsync());
        }
        /// <summary>
        /// Fills m_supportedProductList, which widens the HttpGetDeviceListAsync filter and enables
        /// GetProductId lookups. It depends on m_apiUrlBase, so a station must already be chosen.
        /// </summary>
        public async Task<bool> HttpGetAdamSupportListAsync()
        {
            string fetchUrl = "/connect/product/list?type=ADAM";
            string apiUrl = m_apiUrlBase + fetchUrl;
            HttpResponse res = await m_advHttpClient.GetAsync(apiUrl);
            if (res.IsSuccess)
            {
                m_supportedProductList = Newtonsoft.Json.JsonConvert.DeserializeObject<List<Category>>(res.Content);
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        /// <summary>
        /// Produces "category/product" entries, e.g. category IO holding product X gives "IO/X".
        /// The support list must be loaded first.
        /// </summary>
        public void GetAdamSupportList(out List<string> supportList)
        {
            supportList = new List<string>();

            foreach (var category in m_supportedProductList)
            {
                foreach (var product in category.Products)
                {
                    supportList.Add(category.Name + "/" + product.Name);
                }
            }
        }

        /// <summary>
        /// Runs the blocking profile fetch, then the parameter fetch, stopping at the first
        /// failure. It converts only the first IoConfig with the first parameter message, and
        /// overwrites both caches along the way.
        /// </summary>
        public bool GetMqttCfgPayload(int edgeHubDeviceId, out EdgeHubIoCfgHelper.MqttCfgPayload mqttPayload)
        {
            mqttPayload = null;
            if (!HttpGetDeviceProfile(edgeHubDeviceId))
            {
                return false;
            }
            if (!HttpGetDeviceParameter(edgeHubDeviceId))
            {
                return false;
            }
            List<EdgeHubIoConfig> ioConfigs = this.RetrivedDeviceProfile.IoConfig;
            List<EdgeHubParameterMessage> eHubIoParameter = this.RetrivedDeviceParameter;

            mqttPayload = EdgeHubIoCfgHelper.ConvertToMqttPayload(
                ioConfigs[0],
                eHubIoParameter[0]);
            return true;
        }
        internal bool HttpDeleteConfigurationFile(string id)
        {
            return AsyncHelpers.RunSync(() => HttpDeleteConfigurationFileAsync(id));
        }

        /// <summary>
        /// Sends DELETE to the groupconfig path with the single id wrapped in an ids_cfgs array.
        /// </summary>
        private async Task<bool> HttpDeleteConfigurationFileAsync(string id)
        {
            string[] ids = new string[] { id };
            string fetchUrl = string.Format("/connect/device/groupconfig");
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                ids_cfgs = ids
            };
            HttpResponse res = await m_advHttpClient.DeleteAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        internal bool HttpRequestPasswordResetEmail(int stationIndex, string emailAddress)
        {
            return AsyncHelpers.RunSync(() => HttpRequestPasswordResetEmailAsync(stationIndex, emailAddress));
        }

        /// <summary>
        /// Switches m_apiUrlBase to the chosen station and places the email address in the path as
        /// given.
        /// </summary>
        private async Task<bool> HttpRequestPasswordResetEmailAsync(int stationIndex, string emailAddress)
        {
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            string fetchUrl = string.Format("/connect/sso/users/" + emailAddress + "/pwdresetemail");
            fetchUrl = m_apiUrlBase + fetchUrl;
         
            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
        internal bool HttpVerifyPasswordResetCode(int stationIndex, string username, string code)
        {
            return AsyncHelpers.RunSync(() => HttpVerifyPasswordResetCodeAsync(stationIndex, username, code));
        }

        /// <summary>
        /// POSTs the user name and code to the codevalide endpoint; true means the server answered
        /// with success.
        /// </summary>
        private async Task<bool> HttpVerifyPasswordResetCodeAsync(int stationIndex, string username, string code)
        {
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            string fetchUrl = string.Format("/connect/sso/users/password/codevalide");
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                userName = username,
                code = code
            };
            HttpResponse res = await m_advHttpClient.PostAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        internal bool HttpResetPassword(int stationIndex, string email, string activationCode, string newPassword)
        {
            return AsyncHelpers.RunSync(() => HttpResetPasswordAsync(stationIndex, email, activationCode, newPassword));
        }

        /// <summary>
        /// The new password goes in a PATCH body, while the email and activation code are carried
        /// in the path and query.
        /// </summary>
        private async Task<bool> HttpResetPasswordAsync(int stationIndex, string email, string activationCode, string newPassword)
        {
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            string fetchUrl = string.Format("/connect/sso/users/" + email + "/password?mode=reset" + "&activationCode=" + activationCode);
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                password = newPassword
            };
            HttpResponse res = await m_advHttpClient.PatchAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        public bool HttpActivateUserAccount(int stationIndex, string emailAddress, string activeCode)
        {
            return AsyncHelpers.RunSync(() => HttpActivateUserAccountAsync(stationIndex, emailAddress, activeCode));
        }
        /// <summary>
        /// PUTs the activation code for the account named by the email in the path. Like the other
        /// account calls, it resets m_apiUrlBase to the chosen station first.
        /// </summary>
        private async Task<bool> HttpActivateUserAccountAsync(int stationIndex, string emailAddress, string activeCode)
        {
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            string fetchUrl = string.Format("/connect/sso/users/" + emailAddress + "/active");
            fetchUrl = m_apiUrlBase + fetchUrl;
            var content = new
            {
                activationCode = activeCode
            };
            HttpResponse res = await m_advHttpClient.PutAsync(fetchUrl, content);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }

        public bool HttpSendActivationCodeToUserEmail(int stationIndex, string emailAddress)
        {
            return AsyncHelpers.RunSync(() => HttpSendActivationCodeToUserEmailAsync(stationIndex, emailAddress));
        }

        /// <summary>
        /// Asks the server with mode=email to mail an activation code; HttpActivateUserAccount is
        /// the call that submits such a code.
        /// </summary>
        private async Task<bool> HttpSendActivationCodeToUserEmailAsync(int stationIndex, string emailAddress)
        {
            m_apiUrlBase = m_stationList[stationIndex].url_apidm;
            var fetchUrl = string.Format("/connect/sso/users/" + emailAddress + "/active-code?mode=email");

            fetchUrl = m_apiUrlBase + fetchUrl;

            HttpResponse res = await m_advHttpClient.GetAsync(fetchUrl);
            if (res.IsSuccess)
            {
                return true;
            }
            UpdateErrorStatus(res);
            return false;
        }
    }
}
