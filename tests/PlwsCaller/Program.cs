using System;
using WeldeMex.PriteRel.Lib;
using WeldeMex.PriteRel.PSWS;

namespace PlwsCaller
{
    // A caller's program of jobs 18 and 19, configured by its App.config (PLWS address, processID, mykey).
    // It runs as its own process because Mono reads applicationSettings only from the entry assembly's
    // config, which a test runner's domain lacks. Usage: mono PlwsCaller.exe [tag]
    public static class Program
    {
        public static void Main(string[] args)
        {
            string tag = args.Length > 0 ? args[0] : Guid.NewGuid().ToString("N");
            var log = new LogHelper();
            log.LogErrorToCentralizedLogging("caller log " + tag);
            try
            {
                throw new InvalidOperationException("caller failure " + tag);
            }
            catch (Exception ex)
            {
                log.LogErrorToCentralizedLogging("caller log with exception " + tag, ex);
            }
            Console.WriteLine("logged " + tag);

            var plws = new PLWS();
            Guid caller = Guid.NewGuid();
            foreach (string name in new[] { "Maker A " + tag, "Maker B " + tag, "Maker A " + tag, "Maker B " + tag })
            {
                Console.WriteLine("manufacturer " + plws.LookupManufacturerID(caller, name) + " " + name);
            }
            foreach (string body in new[] { "first " + tag, "second " + tag })
            {
                Console.WriteLine("queued " + plws.AddMessageToCrawlerV6Queue(body) + " " + body);
            }
            string message;
            while ((message = plws.GetMessageFromCrawlerV6Queue()) != null)
            {
                Console.WriteLine("dequeued " + message);
            }
            Console.WriteLine("queue empty");
        }
    }
}
