/*
 * Hosts a local ASP.NET Core web server for the app's controllers. CreateHostBuilder builds the
 * host, and it is kept in globals._host between StartServer and StopServer. Startup registers
 * controllers and a CORS policy open to any origin, method and header. It then wires error
 * handling, CORS, routing and controller endpoints in that order.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.DependencyInjection;
using System.Net;
using System.Threading.Tasks;
using System;

namespace CyleRel.classes
{
    public class ServerRestApi
    {
        public static readonly object _lock = new object();
        private static readonly string apiVersion = "v1";

        /// <summary>
        /// Builds and starts the host under _lock, so two callers cannot build hosts at the same
        /// time.
        /// </summary>
        public static void StartServer()
        {
            lock (_lock)
            {
                globals._host = CreateHostBuilder().Build();
                globals._host.Start();
            }
        }

        /// <summary>
        /// Stops, disposes and clears the host only when one exists, so a second call does nothing.
        /// It does not take _lock.
        /// </summary>
        public static async Task StopServer()
        {
            if (globals._host != null)
            {
                await globals._host.StopAsync();
                globals._host.Dispose();
                globals._host = null;
            }
        }

        // ASP.NET Core app configuration
        public static IHostBuilder CreateHostBuilder() => Host.CreateDefaultBuilder().ConfigureWebHostDefaults(webBuilder =>
        {
            webBuilder.ConfigureKestrel(serverOptions =>
            {
                // IPAddress.Any binds port 4900 on every IPv4 interface, so other machines on the
                // network can reach it, not only localhost.
                serverOptions.Listen(IPAddress.Any, 4900);
            });
            webBuilder.UseStartup<Startup>();

        });
    }

    public class Startup
    {
        public void ConfigureServices(IServiceCollection services)
        {
            services.AddControllers();

            services.AddCors(options =>
            {
                options.AddPolicy("AllowAll", builder =>
                {
                    builder.AllowAnyOrigin()
                           .AllowAnyMethod()
                           .AllowAnyHeader();
                });
            });
        }

        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                // Outside Development, unhandled exceptions are re-executed against the /error
                // path.
                app.UseExceptionHandler("/error");
            }

            app.UseCors("AllowAll");

            app.UseRouting();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });
        }
    }
}
