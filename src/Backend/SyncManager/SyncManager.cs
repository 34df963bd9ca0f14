/*
 * Brings the local question database in line with a sync server. SyncDatabase fetches a JSON
 * bundle of the server's version record and questions. When no local version is stored or it
 * differs, it wipes the local tables and inserts the questions, then the version record. Every
 * outcome, failures included, comes back as a user-facing message string rather than an exception;
 * GetRequestData performs the HTTP GET and turns failures into null.
 */
using DraneVik.MoreThanPoker.Backend.NativeServiceInterfaces;
using DraneVik.MoreThanPoker.DB;
using Newtonsoft.Json;

using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DraneVik.MoreThanPoker.Backend.SyncManager
{
    public class SyncManager
    {
        string BaseUrl;
        HttpClient client;
        IDbManager dbManager;

        private IToast _toast;

        public SyncManager()
        {
            // Request paths are appended directly to this base URL, and each path starts with a
            // slash.
            BaseUrl = Environment.GetEnvironmentVariable("SYNC_SERVER_URL") ?? "http://sync-server.example";
            client = new HttpClient();
            client.DefaultRequestHeaders.Add("Accept", "application/json");
            dbManager = DependencyService.Get<IDbManager>();
            _toast = DependencyService.Get<IToast>();
        }

        public async Task<string> SyncDatabase()
        {
            try
            {
                // Each sync sends a new random token: a GUID's 32 hex digits with the dashes
                // removed.
                var token = Guid.NewGuid().ToString().Replace("-", "");
                var dbversionResult = await GetRequestData($"/api/master?token={token}");
                // Null covers both a non-success status code and a request that threw.
                if (dbversionResult == null)
                    return "Couldn't fetch master version. Check the Internet conectivity!";

                
                var serverVersion = JsonConvert.DeserializeObject<Admin.Dto.DbVersionQuestions>(dbversionResult);
                if (serverVersion == null)
                    return "Couldn't fetch master version. Check the Internet conectivity!";


                if (dbManager != null)
                {
                    var dbMaster = dbManager.GetMaster();
                    // The versions are compared for equality, so any difference triggers a full
                    // reload, even when the server's version is lower.
                    if (dbMaster == null || dbMaster.DbVersion != serverVersion.Master.DbVersion)
                    {
                        // Also deletes the PlayerAnswer and Game rows, not only the questions and
                        // the version.
                        dbManager.TruncateDB();

                        // The server's QuestionId becomes QuestionNumber, which GameRules looks
                        // questions up by, and the server's Id becomes the primary key.
                        dbManager.SetQuestions((from c in serverVersion.Questions
                                                select new Question
                                                {
                                                    Id = c.Id,
                                                    CorrectAnswerChoice = c.CorrectAnswerId,
                                                    DbVersionId = c.DbVersionId,
                                                    LanguageId = c.LanguageId,
                                                    QuestionNumber = c.QuestionId
                                                }).ToList());

                        // Stored only once the questions are in, so a failed load is retried on
                        // the next sync.
                        dbManager.SetMaster(new Master
                        {
                            Id = serverVersion.Master.Id,
                            DbVersion = serverVersion.Master.DbVersion
                        });
                        return $"New DB version ({serverVersion.Master.DbVersion}) available.";
                    }
                    // dbMaster is non-null here because the null case already returned above.
                    return $"Current DB version \"{dbMaster.DbVersion}\"";
                }
                return "FATAL! Couldn't start DB manager service";
            }
            catch (Exception e)
            {
                // Any exception, such as a JSON deserialisation failure, is reported only through
                // its message.
                return e.Message;
            }
        }



        async Task<string> GetRequestData(string partialUrl)
        {
            try {
                HttpResponseMessage response = await client.GetAsync($"{BaseUrl}{partialUrl}");
                if (response.IsSuccessStatusCode)
                {
                    return await response.Content.ReadAsStringAsync();
                }
                else
                {
                    return null;
                }
            }
            catch(Exception)
            {
                // The toast appears only when the request throws, not when the server answers with
                // an error status.
                _toast.LongAlert("No internet connection! Using existing database version");
                return null;
            }
        }
    }
}
