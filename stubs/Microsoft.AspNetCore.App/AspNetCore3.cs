// Stand-in for the ASP.NET Core 3+ members (Microsoft.AspNetCore.App shared framework) that the served ASP.NET Core 2.3
// packages lack: ConfigureWebHostDefaults, IWebHostEnvironment, AddControllers, UseRouting,
// UseEndpoints (MapControllers, MapGet), HttpResponse.WriteAsJsonAsync, and ConfigureKestrel (2.2+). Each is built on the real 2.3 classes:
// ConfigureWebHostDefaults makes a 2.3 WebHost (WebHost.CreateDefaultBuilder: Kestrel) that the generic host starts and
// stops as a hosted service; endpoints become 2.3 routes (UseRouter) and MVC attribute routes (UseMvc).
using Microsoft.AspNetCore;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;
using IWebHost = Microsoft.AspNetCore.Hosting.IWebHost;
using IAspNetHostingEnvironment = Microsoft.AspNetCore.Hosting.IHostingEnvironment;

namespace Microsoft.Extensions.Hosting
{
    public static class GenericHostBuilderExtensions
    {
        /// <summary>Adds a web host (2.3 WebHost.CreateDefaultBuilder, Kestrel) configured by <paramref name="configure"/>,
        /// started and stopped with the generic host.</summary>
        public static IHostBuilder ConfigureWebHostDefaults(this IHostBuilder builder, Action<IWebHostBuilder> configure)
        {
            var web = WebHost.CreateDefaultBuilder().ConfigureServices(services =>
            {
                services.AddRouting();
                services.AddSingleton<IWebHostEnvironment>(sp => new WebHostEnvironment(sp.GetRequiredService<IAspNetHostingEnvironment>()));
            });
            configure(web);
            return builder.ConfigureServices(services =>
            {
                services.AddSingleton<IHostedService>(new WebHostService(web));
                // the web host lives inside a window program: no console Ctrl+C / process-exit wait
                services.AddSingleton<IHostLifetime, NoConsoleLifetime>();
            });
        }
    }

    internal class WebHostService : IHostedService
    {
        private readonly IWebHostBuilder builder;
        private IWebHost host;
        public WebHostService(IWebHostBuilder builder) => this.builder = builder;

        public Task StartAsync(CancellationToken cancellationToken)
        {
            host = builder.Build();
            return host.StartAsync(cancellationToken);
        }

        public async Task StopAsync(CancellationToken cancellationToken)
        {
            var h = host;
            host = null;
            if (h == null) return;
            await h.StopAsync(cancellationToken);
            h.Dispose();
        }
    }

    internal class NoConsoleLifetime : IHostLifetime
    {
        public Task WaitForStartAsync(CancellationToken cancellationToken) => Task.CompletedTask;
        public Task StopAsync(CancellationToken cancellationToken) => Task.CompletedTask;
    }
}

namespace Microsoft.AspNetCore.Hosting
{
    public static class KestrelConfigureExtensions
    {
        /// <summary>Configures the Kestrel server options of this web host.</summary>
        public static IWebHostBuilder ConfigureKestrel(this IWebHostBuilder builder, Action<Microsoft.AspNetCore.Server.Kestrel.Core.KestrelServerOptions> options) =>
            builder.ConfigureServices(services => services.Configure(options));
    }

    /// <summary>The web hosting environment handed to Startup.Configure.</summary>
    public interface IWebHostEnvironment : IAspNetHostingEnvironment { }

    internal class WebHostEnvironment : IWebHostEnvironment
    {
        private readonly IAspNetHostingEnvironment env;
        public WebHostEnvironment(IAspNetHostingEnvironment env) => this.env = env;
        public string EnvironmentName { get => env.EnvironmentName; set => env.EnvironmentName = value; }
        public string ApplicationName { get => env.ApplicationName; set => env.ApplicationName = value; }
        public string WebRootPath { get => env.WebRootPath; set => env.WebRootPath = value; }
        public IFileProvider WebRootFileProvider { get => env.WebRootFileProvider; set => env.WebRootFileProvider = value; }
        public string ContentRootPath { get => env.ContentRootPath; set => env.ContentRootPath = value; }
        public IFileProvider ContentRootFileProvider { get => env.ContentRootFileProvider; set => env.ContentRootFileProvider = value; }
    }
}

namespace Microsoft.Extensions.DependencyInjection
{
    public static class MvcControllersServiceCollectionExtensions
    {
        /// <summary>MVC for API controllers (no views), JSON in camelCase.</summary>
        public static IMvcCoreBuilder AddControllers(this IServiceCollection services) =>
            services.AddMvcCore().AddApiExplorer().AddAuthorization().AddCors().AddDataAnnotations().AddFormatterMappings().AddJsonFormatters();
    }
}

namespace Microsoft.AspNetCore.Routing
{
    /// <summary>Collects what UseEndpoints maps; it is turned into 2.3 routes and MVC when UseEndpoints returns.</summary>
    public interface IEndpointRouteBuilder { }

    internal class EndpointRouteBuilder : IEndpointRouteBuilder
    {
        public readonly List<Action<IRouteBuilder>> Routes = new();
        public bool Controllers;
    }
}

namespace Microsoft.AspNetCore.Builder
{
    public static class EndpointRoutingApplicationBuilderExtensions
    {
        /// <summary>2.3 matches routes where UseEndpoints puts them, so this only keeps the 3.x call order valid.</summary>
        public static IApplicationBuilder UseRouting(this IApplicationBuilder app) => app;

        public static IApplicationBuilder UseEndpoints(this IApplicationBuilder app, Action<IEndpointRouteBuilder> configure)
        {
            var endpoints = new EndpointRouteBuilder();
            configure(endpoints);
            if (endpoints.Routes.Count > 0)
                app.UseRouter(routes => endpoints.Routes.ForEach(map => map(routes)));
            if (endpoints.Controllers)
                app.UseMvc();
            return app;
        }
    }

    public static class EndpointRouteBuilderExtensions
    {
        public static IEndpointRouteBuilder MapGet(this IEndpointRouteBuilder endpoints, string pattern, RequestDelegate requestDelegate)
        {
            ((EndpointRouteBuilder)endpoints).Routes.Add(routes => routes.MapGet(pattern.TrimStart('/'), requestDelegate));
            return endpoints;
        }

        /// <summary>Maps the attribute-routed controllers (2.3 UseMvc).</summary>
        public static IEndpointRouteBuilder MapControllers(this IEndpointRouteBuilder endpoints)
        {
            ((EndpointRouteBuilder)endpoints).Controllers = true;
            return endpoints;
        }
    }
}

namespace Microsoft.AspNetCore.Http
{
    public static class HttpResponseJsonExtensions
    {
        private static readonly JsonSerializerSettings Settings = new() { ContractResolver = new CamelCasePropertyNamesContractResolver() };

        /// <summary>Writes the value as JSON (camelCase names), content type application/json; charset=utf-8.</summary>
        public static Task WriteAsJsonAsync<TValue>(this HttpResponse response, TValue value, CancellationToken cancellationToken = default)
        {
            response.ContentType = "application/json; charset=utf-8";
            return response.WriteAsync(JsonConvert.SerializeObject(value, Settings), cancellationToken);
        }
    }
}
