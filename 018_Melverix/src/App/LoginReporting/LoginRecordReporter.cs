/*
 * Posts a staff login record, serialized as JSON, to the user-login audit endpoint under the
 * configured API address, using the one shared instance returned by GetInstance. The request runs
 * inside Task.Run so the caller's thread is not held. A failed response ends the work early, and
 * exceptions from the request are caught below.
 */
using Newtonsoft.Json;
using Melverix.Linkup.ApiContract;
using Melverix.Linkup.Client.Core;
using Melverix.Linkup.Client.Shell;
using Melverix.Linkup.Common;
using System;
using System.Threading.Tasks;

namespace App.LoginReporting
{
    class LoginRecordReporter
    {
        private static LoginRecordReporter instance = new LoginRecordReporter();
        public static LoginRecordReporter GetInstance() { return instance; }
        HttpRequestHelper httpRequestHelper = new HttpRequestHelper();
        private LoginRecordReporter()
        {
        }
        /// <summary>
        /// Declared async void, so callers cannot await it or see when reporting finishes.
        /// </summary>
        public async void ReportStaffLogin(StaffRunningLogInDto dto)
        {
            try
            {
            await Task.Run(() =>
            {
                HttpRequestResult httpResult = httpRequestHelper.Request(new HttpRequestArgs(ServiceUnity.ConfigurationService.ApiAddress + "/api/auditlog/userlogin")
                {
                    Content = JsonConvert.SerializeObject(dto)
                });
                if (!httpResult.Successful)
                    return;
                NormalResult<string> ret = JsonConvert.DeserializeObject<NormalResult<string>>(httpResult.Content);
            });
            }
            catch (Exception)
            {
                // Reporting is best effort; failures are dropped like unsuccessful requests.
            }
            
        }
    }
}
