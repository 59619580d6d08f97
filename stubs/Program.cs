/*
 * The stand-in for the remote JaldaLin document service (started by the README's command and by
 * the tests): a console program, run with Mono, that loads a document store from a folder and
 * hosts the client's own IDocumentManagementService contract over basicHttpBinding without
 * security. It also answers the archive run's HEAD ping to /ArchiveUtility/... at once.
 *
 *   mono DocumentService.exe <port> <storeFolder>
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.ServiceModel;
using System.Threading;
using ObraTo.JaldaLin.DocumentManagement;

namespace DocumentService
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], NumberStyles.None, CultureInfo.InvariantCulture, out var port)
                || port < 1 || port > 65535 || !Directory.Exists(args[1]))
            {
                Console.Error.WriteLine("Usage: mono DocumentService.exe <port> <storeFolder>");
                Console.Error.WriteLine("  Hosts the document service at http://127.0.0.1:<port>/wcfservice/DocumentManagement.svc");
                Console.Error.WriteLine("  using the store in <storeFolder> (fields.csv, documents.csv, files/).");
                return 2;
            }

            DocumentStore store;
            try
            {
                store = DocumentStore.Load(args[1]);
            }
            catch (Exception e) when (e is IOException || e is FormatException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine($"Cannot load the store in '{args[1]}': {e.Message}");
                return 1;
            }

            var address = $"http://127.0.0.1:{port}/wcfservice/DocumentManagement.svc";
            var binding = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
                MaxBufferPoolSize = int.MaxValue,
            };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;

            var host = new ServiceHost(new DocumentManagementService(store));
            host.AddServiceEndpoint(typeof(IDocumentManagementService), binding, address);
            host.Open();

            StartArchivePingListener(port);

            Console.WriteLine($"Document service listening on {address} ({store.Count} documents)");
            Console.Out.Flush();

            // Stdin may be closed under CI, so run until killed.
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        // The client's archive run sends HEAD /ArchiveUtility/{version}/{user} and only needs an answer.
        // Mono's ServiceHost listens on every address of the port, so this prefix uses * to share
        // that listener (a 127.0.0.1 prefix would try to bind the port a second time and fail).
        private static void StartArchivePingListener(int port)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://*:{port}/ArchiveUtility/");
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var context = listener.GetContext();
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
