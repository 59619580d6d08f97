/*
 * Test doubles shared by the test classes: a document service failing for chosen ids, settings and
 * index-search services, a self-deleting temp folder, and one STA thread on which all WinForms
 * work runs. The assembly attribute turns off parallel test runs, so no two tests drive controls
 * at the same time.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using ObraTo.GenericClasses;
using ObraTo.NormalizedClasses;
using ObraTo.Services;
using Xunit;

// WinForms tests need one thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ObraTo.Tests
{
    /// <summary>A document service whose calls fail for the ids in FailingIds.</summary>
    internal class FakeJaldaLinApi : IJaldaLinApi
    {
        /// <summary>
        /// An id in this set makes GetDocumentInformation and DownloadDocument return the
        /// no-argument response and DeleteDocument return false.
        /// </summary>
        public HashSet<int> FailingIds = new HashSet<int>();
        /// <summary>
        /// Supplies the information table for ids that don't fail; by default it gives null.
        /// </summary>
        public Func<int, DataTable> DocumentInformation = id => null;

        public JaldaLinCredentials JaldaLinCredentials { get; } =
            new JaldaLinCredentials {SiteName = "http://127.0.0.1:9/", Username = "tester"};

        public SuccessResponse InitializeJaldaLinConnection(JaldaLinCredentials credentials) => new SuccessResponse(true);
        public SuccessResponse<List<IndexField>> GetIndexFields() => new SuccessResponse<List<IndexField>>(new List<IndexField>());
        public SuccessResponse<DataTable> PerformSearch(List<SearchParameter> p, string orderBy, List<IndexField> f) => throw new NotSupportedException();

        public SuccessResponse<DataTable> GetDocumentInformation(int id) =>
            FailingIds.Contains(id) ? new SuccessResponse<DataTable>() : new SuccessResponse<DataTable>(DocumentInformation(id));

        public SuccessResponse<byte[]> DownloadDocument(int id) =>
            FailingIds.Contains(id) ? new SuccessResponse<byte[]>() : new SuccessResponse<byte[]>(new byte[] {1, 2, 3});

        public SuccessResponse DeleteDocument(int id) => new SuccessResponse(!FailingIds.Contains(id));
    }

    internal class FakeUserSettingsServices : IUserSettingsServices
    {
        /// <summary>
        /// Counts Save calls; nothing is written anywhere.
        /// </summary>
        public int SaveCount;
        public UserSettings UserSettings { get; } = new UserSettings();
        public string ConfigFolder => string.Empty;
        public bool ConfigurationIsValid => true;
        public void Save() => SaveCount++;
    }

    internal class FakeIndexSearchServices : IIndexSearchServices
    {
        /// <summary>
        /// Tests fill this list before loading; GetIndexFields hands back this same list object on
        /// every call.
        /// </summary>
        public readonly List<IndexField> IndexFields = new List<IndexField>();
        public SuccessResponse<List<IndexField>> GetIndexFields() => new SuccessResponse<List<IndexField>>(IndexFields);
        public Task<SuccessResponse<DataTable>> PerformIndexSearchAsync(List<SearchParameter> p, IndexField orderBy) => throw new NotSupportedException();
    }

    /// <summary>A fresh folder under the temp path, deleted on dispose.</summary>
    internal sealed class TempFolder : IDisposable
    {
        /// <summary>
        /// A GUID in "N" format is 32 hex digits with no dashes, so each instance gets its own
        /// folder name.
        /// </summary>
        public readonly string Path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "obrato-" + Guid.NewGuid().ToString("N"));
        public TempFolder() => Directory.CreateDirectory(Path);
        public string File(string name) => System.IO.Path.Combine(Path, name);
        /// <summary>
        /// Deletes recursively, taking any files the test wrote with it.
        /// </summary>
        public void Dispose() => Directory.Delete(Path, true);
    }

    /// <summary>
    /// The one thread that makes every form and control of the tests, as the program's UI thread
    /// does. Mono's WindowsFormsSynchronizationContext posts to the thread that made the process's
    /// first control, so the controls' awaits come back here, where the tests pump them with
    /// Application.DoEvents.
    /// </summary>
    internal static class UiThread
    {
        /// <summary>
        /// Actions queued by Run, taken in order by the single thread.
        /// </summary>
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static UiThread()
        {
            // The loop blocks on the queue for the life of the process; as a background thread it
            // doesn't keep the test process running, and the STA apartment is set before Start,
            // the only time it can be.
            var thread = new Thread(() => { foreach (var steps in Work.GetConsumingEnumerable()) steps(); }) {IsBackground = true};
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Queues the steps and blocks until they end; an exception from the UI thread is captured
        /// and rethrown here with its original stack, so a failed assertion fails the calling test.
        /// failure is written before done.Set and read only after done.Wait.
        /// </summary>
        public static void Run(Action steps)
        {
            ExceptionDispatchInfo failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { steps(); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            failure?.Throw();
        }
    }
}
