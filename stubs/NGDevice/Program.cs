// Stand-in for the NG door controller: a web server that answers GET /{door}/{seconds} with 200
// and prints which door it opened for how many seconds. Bind it with --urls; HTTPS comes from
// Kestrel's configuration (Kestrel:Certificates:Default:Path and KeyPath).
using System;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace NGDevice
{
    public class Program
    {
        public static void Main(string[] args)
        {
            WebApplication app = WebApplication.Create(args);
            app.MapGet("/{door:int}/{seconds:int}", (int door, int seconds) =>
            {
                Console.WriteLine("Door " + door + " opened for " + seconds + " seconds");
                return Results.Ok();
            });
            app.Run();
        }
    }
}
