/*
 * Runs one support upload from start to finish with settings from the app config, prints the
 * sender's status, and returns 0 on success or 1 on failure.
 */
using System;
using System.Configuration;

namespace SupportTool.Main
{
    static class Program
    {
        static int Main()
        {
            WindowHelper.RestrictToSingleInstance();
            var settings = ConfigurationManager.AppSettings;
            IManager manager = new Manager(settings);
            var sender = new Sender(settings["UploadUrl"]);
            manager.CreateTempWorkspace();
            manager.CollectFiles();
            manager.ZipWorkspace();
            var result = manager.SendFiles(sender);
            // Clean-up runs after the send whatever its result, so the temporary files are removed
            // on failure as well.
            manager.CleanUp();
            Console.WriteLine(sender.StatusHeader);
            Console.WriteLine(sender.StatusMessage);
            Console.WriteLine(result);
            // The exit code lets a calling script tell success (0) from failure (1).
            return result == SendResult.Success ? 0 : 1;
        }
    }
}
