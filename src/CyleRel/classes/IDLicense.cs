/*
 * Reads hardware identifiers through WMI and validates an RSA-encrypted license against them. The
 * license is fetched online when a token is present, stored in application settings, and then
 * decrypted and checked again from settings on every call. A decrypted license is positional text:
 * 16 characters of processor id, then 6 digits of year and month, then a 12-character adapter
 * address without colons. A passing check sets the shared globals expire_date and is_demo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace CyleRel.classes
{
    public class IDLicense
    {
        /// <summary>
        /// Returns the address of the last physical adapter that reports one, colons kept, or an
        /// empty string when none does.
        /// </summary>
        public string GetMacID()
        {
            System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE PhysicalAdapter='True'");
            System.Management.ManagementObjectCollection obj_collection = searcher.Get();
            string MacAddress = "";
            foreach (System.Management.ManagementObject mngnt_obj in obj_collection)
            {
                var value = mngnt_obj.Properties["MACAddress"].Value;
                if (value != null)
                {
                    MacAddress = value.ToString();
                }


            }

            return MacAddress;
        }
        /// <summary>
        /// Lists every adapter's address with colons removed, which is the 12-character form that
        /// CheckLicense compares against the license's address field.
        /// </summary>
        public List<string> GetAllMacID()
        {
            System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");
            System.Management.ManagementObjectCollection obj_collection = searcher.Get();
            List<string> works_idmac = new List<string>();
            foreach (System.Management.ManagementObject mngnt_obj in obj_collection)
            {
                var value = mngnt_obj.Properties["MACAddress"].Value;
                if (value != null)
                {
                    works_idmac.Add(value.ToString().Replace(":", ""));
                }


            }

            return works_idmac;
        }
        /// <summary>
        /// Builds three parallel lists for each usable adapter: readable descriptions as the return
        /// value, and two id strings through the out parameters. An adapter whose Name is null
        /// throws on ToString inside the try and is skipped. Adapters whose name contains any of
        /// the listed virtual or Bluetooth markers are excluded.
        /// </summary>
        public List<string> GetAllMacInfos(string procid, out List<string> idmacs, out List<string> idmacs_nodate)
        {
            idmacs = new List<string>();
            idmacs_nodate = new List<string>();

            System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter");
            System.Management.ManagementObjectCollection obj_collection = searcher.Get();

            List<string> works_idmac = new List<string>();
            foreach (System.Management.ManagementObject mngnt_obj in obj_collection)
            {
                try
                {

                    var value = mngnt_obj.Properties["MACAddress"].Value;
                    var descr = mngnt_obj.Properties["Name"].Value;
                    var adaptertype = mngnt_obj.Properties["AdapterType"].Value;
                    if (!descr.ToString().Contains("WAN Miniport") &&
                        !descr.ToString().Contains("Wi-Fi Direct") &&
                        !descr.ToString().Contains("RAS Async") &&
                        !descr.ToString().Contains("Bluetooth") &&
                        value != null && descr != null && adaptertype != null)
                    {
                        if (value == null)
                            value = "None";
                        if (descr == null)
                            descr = "None";
                        if (adaptertype == null)
                            adaptertype = "None";
                        if (value != null)
                        {
                            works_idmac.Add(
                                "MAC: " + value.ToString() + "  -- Name: " + descr.ToString() + "  -- Type: " + (adaptertype.ToString()));
                            // Matches the license layout: processor id, then the next year
                            // followed by "01" as the six-digit expiry field, then the address
                            // without colons.
                            idmacs.Add(procid + (DateTime.Now.Year + 1).ToString() + "01" + value.ToString().Replace(":", ""));
                            idmacs_nodate.Add(procid + value.ToString().Replace(":", ""));
                        }
                    }
                }
                catch (Exception exc)
                {
                }
            }
            return works_idmac;
        }
        /// <summary>
        /// Padding to 16 with leading zeros keeps the id the same length as the license's first
        /// field, which CheckLicense compares as an exact string.
        /// </summary>
        public string GetProcID()
        {
            System.Management.ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select ProcessorId From Win32_processor");
            System.Management.ManagementObjectCollection obj_collection = searcher.Get();
            string ProcessorId = "";
            foreach (System.Management.ManagementObject mngnt_obj in obj_collection)
            {
                var value = mngnt_obj.Properties["ProcessorId"].Value;
                if (value != null)
                {
                    ProcessorId = value.ToString();
                }


            }
            return ProcessorId.PadLeft(16, '0');
        }
        public string GetSOVersion()
        {
            var name = (from x in new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem").Get().Cast<ManagementObject>()
                        select x.GetPropertyValue("Caption")).FirstOrDefault();
            return name != null ? name.ToString() : "Unknown";
        }
        /// <summary>
        /// Divides bytes by 1024 twice with integer division to get whole MiB. The "#.#" format on
        /// a long prints only digits, and a value of zero prints nothing, giving "MB".
        /// </summary>
        public string GetPhysicalMemory()
        {
            long num = 0;
            ulong totalPhysicalMemory = new Microsoft.VisualBasic.Devices.ComputerInfo().TotalPhysicalMemory;
            num = (long)totalPhysicalMemory / 1024L / 1024L;
            return num.ToString("#.#") + "MB";
        }
        /// <summary>
        /// Only the first processor instance is read: CurrentClockSpeed is in MHz, so 3400 becomes
        /// 3.4. The result is null when there are no instances.
        /// </summary>
        public double? GetCpuSpeedInGHz()
        {
            double? GHz = null;
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            {
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    GHz = 0.001 * (UInt32)mo.Properties["CurrentClockSpeed"].Value;
                    break;
                }
            }

            return GHz;
        }

        private string _PrivateKey =
@"<RSAKeyValue>RSA_PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>"; // PRIVATE KEY

        private RSAEncryptionLib.RSAEncryption myRsa = new RSAEncryptionLib.RSAEncryption();

        /// <summary>
        /// Returns "no" when the key is not loaded or when base64 decoding or decryption throws.
        /// Otherwise it returns the UTF-8 text of the private-key decryption.
        /// </summary>
        public string DecryptLic(string EncrString)
        {
            // Errors while loading the key are swallowed, so IsPrivateKeyLoaded below is the only
            // check that loading worked.
            LoadEncryptKey(true);

            bool UsePrivate = true;

            string result = "no";

            if (myRsa.IsPrivateKeyLoaded)
            {
                try
                {
                    byte[] dataToDecrypt = System.Convert.FromBase64String(EncrString);

                    byte[] Decrypted = null;

                    if (UsePrivate)
                        Decrypted = myRsa.PrivateDecryption(dataToDecrypt);
                    else
                        Decrypted = myRsa.PublicDecryption(dataToDecrypt);

                    result = Encoding.UTF8.GetString(Decrypted);
                }
                catch (Exception exc)
                {

                }
            }
            return result;
        }
        public void LoadEncryptKey(bool isLoadPrivate)
        {
            try
            {
                if (isLoadPrivate)
                    myRsa.LoadPrivateFromString(_PrivateKey);

            }
            catch (Exception exc)
            {

            }
        }
        /// <summary>
        /// Returns globals.is_demo, which this method only ever sets to false. With internet and a
        /// token, it requests a license for the address ids without the date part, then stores it
        /// in settings. With internet but no token, it clears the stored license. In every case a
        /// non-empty stored license is then decrypted and checked, so an online success is checked
        /// twice.
        /// </summary>
        public static async Task<bool> CalculateLicense()
        {

            InternetConnectionChecker checker = new InternetConnectionChecker();
            bool isInternetAvailable = await checker.IsInternetAvailableAsync();
            IDLicense idclic = new IDLicense();
            if (isInternetAvailable)
            {

                string procid = idclic.GetProcID();
                List<string> macs = new List<string>();
                List<string> macs_nodate = new List<string>();
                idclic.GetAllMacInfos(procid, out macs, out macs_nodate);
                // This branch decides whether the stored license is replaced or cleared. Without
                // internet, settings keep whatever license was saved last.
                if (globals.live_token != "" && globals.live_token != null)
                {
                    string status_api_call = "";
                    string json = LiveRALMETEC.LiveVelmetra.license_request_api(globals.live_token, macs_nodate, out status_api_call);
                    if (status_api_call == "OK")
                    {
                        // The parse and the license_key lookup run outside the inner try, so a
                        // missing key or invalid JSON propagates to the caller.
                        Newtonsoft.Json.Linq.JObject data = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(json);
                        var lic = data["license_key"].Value<string>();

                        Properties.Settings.Default.license_software_token = lic;
                        Properties.Settings.Default.Save();

                        string result = "";
                        try
                        {
                            if (lic != "" && lic != null)
                            {
                                string licload = idclic.DecryptLic(lic);
                                result = CheckLicense(idclic, licload);
                                if (result == "OK")
                                {
                                    try
                                    {
                                        // Builds "MM/yyyy" from the expiry field: characters 20–21
                                        // are the month and 16–19 the year.
                                        globals.expire_date = licload.Substring(20, 2) + "/" + licload.Substring(16, 4);
                                    }
                                    catch { }
                                    globals.is_demo = false;

                                }
                            }
                        }
                        catch (Exception exc)
                        {
                        }
                    }
                }
                else
                {
                    Properties.Settings.Default.license_software_token = "";
                    Properties.Settings.Default.Save();
                }
            }

            // Runs whether or not the online request succeeded, so a previously saved license
            // still unlocks the program while offline.
            if (Properties.Settings.Default.license_software_token != "")
            {
                string licload = idclic.DecryptLic(Properties.Settings.Default.license_software_token);
                string result = CheckLicense(idclic, licload);
                if (result == "OK")
                {
                    try
                    {
                        globals.expire_date = licload.Substring(20, 2) + "/" + licload.Substring(16, 4);
                    }
                    catch { }
                    globals.is_demo = false;
                }
            }
            return globals.is_demo;
        }

        /// <summary>
        /// Checks processor id, then adapter address, then expiry, and returns the first failure
        /// message or "OK". A short input such as DecryptLic's "no" makes Substring throw, which
        /// yields "Error License".
        /// </summary>
        public static string CheckLicense(IDLicense idclic, string lic)
        {

            try
            {
                if (lic.Substring(0, 16) != idclic.GetProcID())
                {
                    return "Error License P" + lic.Substring(0, 16);
                }
                // The comparison is against every adapter, unfiltered, so a license issued for any
                // listed adapter passes.
                if (!idclic.GetAllMacID().Contains(lic.Substring(22, 12)))
                {
                    return "Error License M" + lic.Substring(22, 12);
                }
                int years = Convert.ToInt32(lic.Substring(16, 6));
                int mm = Convert.ToInt32(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00"));
                // Compares yyyyMM values as integers against the current year times 100 plus the
                // month. Because the test is <=, a license expires at the start of its stated
                // month.
                if (Convert.ToInt32(lic.Substring(16, 6)) <= Convert.ToInt32(DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00")))
                {
                    return "License Expired " + lic.Substring(16, 6);
                }

            }
            catch
            {
                return "Error License";
            }
            return "OK";
        }

        /// <summary>
        /// Returns the first board's serial number. A null serial throws on ToString and falls
        /// through to the fixed fallback string.
        /// </summary>
        public static string GetMotherboardId()
        {
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_BaseBoard"))
                {
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            return mo.Properties["SerialNumber"].Value.ToString();
                        }
                    }
                }
            }
            catch
            {
                // teoreticamente qui non ci dovremmo mai arrivare
            }
            return "MB_ID_UNKNOWN";
        }


        /// <summary>
        /// Always returns 12 characters: the 8-character volume serial of drive C:, or 8 zeros if
        /// it cannot be read, followed by a constant 4-character suffix.
        /// </summary>
        public static string GetDiskIdWith12Chars()
        {
            string volumeSerial = "00000000"; // Valore di default se non riusciamo a leggere

            try
            {
                using (ManagementObject disk = new ManagementObject("Win32_LogicalDisk.DeviceID='C:'"))
                {
                    disk.Get();
                    volumeSerial = disk["VolumeSerialNumber"]?.ToString() ?? "00000000";
                }
            }
            catch
            {
                volumeSerial = "00000000";
            }

            // VolumeSerialNumber è 8 caratteri. Aggiungiamo 4 caratteri per arrivare a 12.
            return volumeSerial + "ABCD";
        }


        /// <summary>
        /// Returns the first BIOS serial number, with the same null and failure fallback as
        /// GetMotherboardId.
        /// </summary>
        public static string GetBiosId()
        {
            try
            {
                using (ManagementClass mc = new ManagementClass("Win32_BIOS"))
                {
                    using (ManagementObjectCollection moc = mc.GetInstances())
                    {
                        foreach (ManagementObject mo in moc)
                        {
                            return mo.Properties["SerialNumber"].Value.ToString();
                        }
                    }
                }
            }
            catch
            {
                // teoreticamente qui non ci dovremmo mai arrivare
            }
            return "BIOS_ID_UNKNOWN";
        }

    }
}
