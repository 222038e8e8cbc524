/*
 * Talks to a remote licensing endpoint and turns its replies into Result objects. For a non-empty
 * key, activateValidateLicense posts an activation or check request on a background thread and
 * reports back through the callback, passing a failure Result on any error. parseResponse pulls
 * each known field from the JSON reply independently. getValidatedLicenseString derives a local
 * token by hashing a license together with a device id.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Security.Cryptography;
using System.Text;

namespace tgui.utils
{
    public class Licensing
    {
        public delegate void queryResponseCallback(Result result);

        /// <summary>
        /// Passed unchanged as the third argument to Utils.postRequest on every request.
        /// </summary>
        private static String[] CERT = { "site-one.example", "405B505476347BC0D39B78147BC7975DC9FAA60F", "36D5E260E8B4E1F559E0D252423D878A9C3C5266" , 
                                           "FA488747C05CDB9E22801C62FC017E2EB1DBE769" , "site-two.example" , "mail.site-two.example", "licensing-server.example" }; 
        private const string URL = "https://www.licensing-server.example/";

        private const string ITEM = "Garvadex VR";

        public static bool activateValidateLicense(String key, Boolean activate, String uniqueId,  queryResponseCallback qrc)
        {
            // A null or empty key returns false without starting a request, and the callback is
            // never invoked.
            if (String.IsNullOrEmpty(key)) { return false; }

            var t = new System.Threading.Thread(() =>
            {
                string edd_action = activate ? "activate_license" : "check_license";
                // The action field chooses between activation and a plain check, and uniqueId
                // travels in the url field.
                string parameters = "edd_action=" + edd_action + "&license=" + key + "&item_name=" + ITEM + "&url=" + uniqueId;
                string response = null;
                Result result = null;
                try
                {
                    response = Utils.postRequest(URL, parameters, CERT);

                    // Text before the first brace is dropped, so a reply with leading non-JSON
                    // output still parses; a reply with no brace at all counts as a failure.
                    int jsonStart = response.IndexOf('{');
                    if (jsonStart >= 0)
                    {
                        response = response.Substring(jsonStart);
                        result = Result.parseResponse(response, activate);
                    }
                    else
                    {
                        throw new Exception("No json in response");
                    }
                }
                catch (Exception ex)
                {
                    // Any exception, including network errors and the missing-brace case, produces
                    // a Result with success false, license "failed" and the exception message as
                    // error. Either way the callback receives a non-null Result.
                    result = new Result();
                    result.isActivation = activate;
                    result.success = false;
                    result.license = "failed";
                    result.error = ex.Message;
                    Utils.miniLog("Response: " + response);
                }
                qrc.Invoke(result);

            }
            );

            // Returns true as soon as the thread starts; the result arrives later, and the
            // callback runs on that thread, not on the caller's.
            t.Start();
            return true;
        }


        internal static String getValidatedLicenseString(String license, String uniqueId)
        {
            // Hashes the UTF-8 bytes of "full" + uniqueId + license with SHA-1. BitConverter
            // yields uppercase pairs such as AB-01 and the dashes are removed, so the token is
            // "full-" followed by 40 hex digits.
            String s = "full" + uniqueId + license;
            String hash = null;
            using (var managed = new SHA1Managed())
            {
                hash = BitConverter.ToString(managed.ComputeHash(Encoding.GetEncoding("utf-8").GetBytes(s))).Replace("-", "");
            }
            return "full-" + hash;


        }



        public class Result
        {
            public bool success { get; set; }
            public String error { get; set; }
            public String license { get; set; }
            public String item_name { get; set; }
            public int payment_id { get; set; }
            public String customer_name { get; set; }
            public String customer_email { get; set; }
            public bool isActivation { get; set; }
            public String otherError { get; set; }
            public override string ToString()
            {
                return this.success + "cn: " + this.customer_name + ", pi: " + this.payment_id + ", li: " + this.license + ", er: " + this.error + ", oe: " + this.otherError;
            }
            /// <summary>
            /// Each field is read in its own try, so a missing or unconvertible field keeps its
            /// default (false, null or 0) without losing the others. Only a failure to parse the
            /// whole reply sets otherError.
            /// </summary>
            public static Result parseResponse(string response, bool isActivation)
            {
                Result res = new Result();
 
                res.isActivation = isActivation;
                try
                {
                    JObject jsonObject = JObject.Parse(response);
                    
                    try
                    {
                        res.success = (bool)jsonObject["success"];
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        res.error = (string)jsonObject["error"];
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        res.license = (string)jsonObject["license"];
                    }
                    catch (Exception ex)
                    {
                    }
                    try
                    {
                        res.item_name = (string)jsonObject["item_name"];
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        res.payment_id = (int)jsonObject["payment_id"];
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        res.customer_name = (string)jsonObject["customer_name"];
                    }
                    catch (Exception ex)
                    {
                    }

                    try
                    {
                        res.customer_email = (string)jsonObject["customer_email"];
                    }
                    catch (Exception ex)
                    {
                    }
                }
                catch (Exception e)
                {
                    res.otherError = e.Message;
                }
                return res;
            }
        }
        }
}
