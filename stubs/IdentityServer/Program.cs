// Stand-in for the maker's sign-in service: runs SignInServer on 127.0.0.1 until Enter is pressed.
using System;

namespace IdentityServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 5087;
            var clientId = args.Length > 1 ? args[1] : "editor";
            using (var server = new SignInServer(clientId, "user-1", "Stand-in User", "user@vendor.example"))
            {
                server.Start(port);
                Console.WriteLine($"Sign-in service stand-in listening on {server.BaseAddress}");
                Console.ReadLine();
            }
        }
    }
}
