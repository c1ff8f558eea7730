using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;

namespace REST_API
{
    public class Startup
    {
        // This method gets called by the runtime. Use this method to add services to the container.
        public void ConfigureServices(IServiceCollection services)
        {
           
            // Registers MVC controllers; endpoints come from controller route attributes mapped
            // below.
            services.AddControllers();
        }

        // This method gets called by the runtime. Use this method to configure the HTTP request pipeline.
        public void Configure(IApplicationBuilder app, IWebHostEnvironment env)
        {
            // Full exception pages appear only in the Development environment, so production
            // errors return bare status codes.
            if (env.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }

            // Routing has to be added before UseEndpoints, otherwise no endpoint is selected for a
            // request.
            app.UseRouting();

            app.UseEndpoints(endpoints =>
            {
                endpoints.MapControllers();
            });

            
        }
    }
}
