/*
 * Builds a generic host that configures the web app through Startup and listens on localhost port
 * 4900 only.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Hosting;


namespace REST_API
{
    public class rest_api_server
    {
        

        public static IHostBuilder CreateHostBuilder(string[] args) =>
            Host.CreateDefaultBuilder(args)
                .ConfigureWebHostDefaults(webBuilder =>
                {
                    webBuilder.UseStartup<Startup>();
                    // Other machines cannot reach this address.
                    webBuilder.UseUrls("http://localhost:4900");
                });
                    }
    }
