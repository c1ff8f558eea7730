using System;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace CyleRel.classes
{
    /// <summary>
    /// Classe per verificare la connettività di rete prima di effettuare chiamate internet
    /// </summary>
    public class InternetConnectionChecker
    {
        /// <summary>
        /// Verifica se è disponibile la connessione internet con un ping con timeout breve (3 secondi)
        /// </summary>
        /// <returns>True se la connessione internet è disponibile, false altrimenti</returns>
        public async Task<bool> IsInternetAvailableAsync()
        {
            // Needs a working DNS lookup as well as ICMP through the network path. Blocked ping
            // alone reads as no internet.
            try
            {
                Ping ping = new Ping();
                // The timeout is 3000 ms. Any status other than Success counts as unavailable.
                PingReply reply = await ping.SendPingAsync(Properties.Settings.Default.internet_check_host, 3000);
                return reply.Status == IPStatus.Success;
            }
            catch
            {
                // Qualsiasi eccezione (DNS, rete non raggiungibile, ecc.) indica problemi di rete
                return false;
            }
        }
    }
}
