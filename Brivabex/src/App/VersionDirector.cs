/*
 * Decides whether the app or its asset bundles need updating and, when a director is created for
 * that work, carries it out. CoCreateUpdateTask runs first: it reads RootVersions.json and
 * possibly a remote manifest, then stores the result in the static s_updateTask. Status and
 * Scheduled derive their answers only from that static field. Awake refuses to start unless
 * Scheduled is true, then runs CoMain. CoMain either opens the app store link and waits forever,
 * or downloads and deletes bundle files, saves the new manifest to PlayerPrefs and clears
 * s_updateTask.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivabex.Assets;
using Brivabex.Platforms;
using Brivabex.Protocol.Messages;
using Brivabex.UI;

using UnityEngine;

namespace Brivabex.App
{
    class VersionDirector : CoroutineDirector
    {
        public enum VersionStatus
        {
            Pending,
            Latest,
            UpdateApp,
            UpdateAb,
        }

        /// <summary>
        /// Describes one pending update: an app update (LatestAppVersion plus AppSource), a bundle
        /// sync (AbSync, Manifest, UpdateUrl), or nothing.
        /// </summary>
        class UpdateTask
        {
            /// <summary>
            /// Shared "no work" value with every field null, so IsEmpty is true and Status reports
            /// Latest.
            /// </summary>
            public static readonly UpdateTask None = new UpdateTask();

            UpdateTask()
            {
                LatestAppVersion = null;
                AppSource = null;
                AbSync = null;
                Manifest = null;
                UpdateUrl = null;
            }

            public UpdateTask(string latestAppVersion, RootVersions.AppSource appSource)
            {
                LatestAppVersion = latestAppVersion;
                AppSource = appSource;
            }

            public UpdateTask(IEnumerable<SyncItem> abSync, Manifest manifest, string updateUrl)
            {
                // Copied to an array so the sync list is fixed when the task is built.
                AbSync = abSync.ToArray();
                Manifest = manifest;
                UpdateUrl = updateUrl;
            }

            /// <summary>
            /// Used when the local manifest matches the remote one item for item; it still queues
            /// an Add for each element found in neither the persistent nor the streaming bundle
            /// directory, so deleted files get restored. If none are missing, AbSync is empty and
            /// the task is empty.
            /// </summary>
            public UpdateTask(Manifest manifest, string updateUrl)
            {
                string pdataPath, streamingPath;
                AppDirector.GetBundlesDirectories(out pdataPath, out streamingPath);
                AbSync = (from e in manifest.Elements
                          where !File.Exists(Path.Combine(pdataPath, e.Name)) && !File.Exists(Path.Combine(streamingPath, e.Name))
                          select new SyncItem(SyncType.Add, e)).ToArray();
                Manifest = manifest;
                UpdateUrl = updateUrl;
            }

            public string LatestAppVersion { get; private set; }
            public RootVersions.AppSource AppSource { get; private set; }
            public SyncItem[] AbSync { get; private set; }
            public Manifest Manifest { get; private set; }
            public string UpdateUrl { get; private set; }

            /// <summary>
            /// An app version takes priority over any bundle list; a task with a null or
            /// zero-length AbSync and no version counts as empty.
            /// </summary>
            public bool IsEmpty
            {
                get { return string.IsNullOrEmpty(LatestAppVersion) && (AbSync == null || AbSync.Length == 0); }
            }
        }

        /// <summary>
        /// Null means no check has finished yet; the whole class reads and writes only this field
        /// for its state.
        /// </summary>
        static UpdateTask s_updateTask;

        public VersionDirector()
        {
        }

        protected void Awake()
        {
            base.Awake();
            // Scheduled is false when the check has not finished or found nothing to do, so
            // creating this director then is an error.
            if (!Scheduled)
                throw new InvalidOperationException("VersionDirector is not scheduled");
            CreateMainCoroutine(CoMain());
        }

        IEnumerator CoMain()
        {
            // App update branch: bundles are not touched, and the coroutine never finishes after
            // opening the store URL.
            if (!string.IsNullOrEmpty(s_updateTask.LatestAppVersion))
            {
                var appSource = s_updateTask.AppSource;
                if (appSource.Indirect)
                    Application.OpenURL(appSource.Url);
                else
                    Application.OpenURL(appSource.Url);
                // Yields every frame forever so the director stays up and the flow does not go
                // past this screen.
                while (true)
                    yield return null;
            }

            {
                var downloadTasks = new List<LoadingTask>();
                {
                    // Bundle files are fetched from {UpdateUrl}/{platform}/{element
                    // version}/{element name}.
                    var url = string.Format("{0}/{1}", s_updateTask.UpdateUrl, PlatformHelper.Current);
                    string pdataPath, streamingPath;
                    AppDirector.GetBundlesDirectories(out pdataPath, out streamingPath);
                    foreach (var item in s_updateTask.AbSync)
                    {
                        // Checked before the switch, so every item, Remove included, must resolve
                        // inside the persistent directory, which blocks names such as "../x".
                        if (!IsInsideDirectory(pdataPath, item.Element.Name))
                            throw new InvalidOperationException("Invalid bundle name");
                        switch (item.Type)
                        {
                            // A Keep item whose file exists in neither directory is downloaded as
                            // if modified.
                            case SyncType.Keep:
                                if (!File.Exists(Path.Combine(pdataPath, item.Element.Name)) && !File.Exists(Path.Combine(streamingPath, item.Element.Name)))
                                    goto case SyncType.Modify;
                                break;
                            case SyncType.Add:
                            case SyncType.Modify:
                                {
                                    var itemUrl = string.Format("{0}/{1}/{2}", url, item.Element.Version, item.Element.Name);
                                    // Downloads always land in the persistent directory, never the
                                    // streaming one.
                                    var itemPath = Path.Combine(pdataPath, item.Element.Name);
                                    downloadTasks.Add(new AsyncDownloadingTask(1.00f, "Downloading", itemUrl, itemPath));
                                    break;
                                }
                            // Only the persistent copy is deleted; files in the streaming
                            // directory stay.
                            case SyncType.Remove:
                                {
                                    var itemPath = Path.Combine(pdataPath, item.Element.Name);
                                    if (File.Exists(itemPath))
                                        File.Delete(itemPath);
                                    break;
                                }
                            default:
                                throw new InvalidOperationException("Unknown sync type");
                        }
                    }
                }
                var window = (LoadingWindow)Window;
                window.Initialize(downloadTasks);
                // Waits until the loading window reports every download complete.
                while (window.Progress != 1.00f)
                    yield return null;
            }

            // The manifest is saved only after the downloads end. Clearing s_updateTask afterwards
            // makes Status read Pending again.
            PlayerPrefs.SetString("Manifest.json", s_updateTask.Manifest.ToJson());
            PlayerPrefs.Save();
            s_updateTask = null;
        }

        /// <summary>
        /// Resolves both paths and tests for a prefix. Example: base "/data", name "../x" gives
        /// "/x", which lacks the "/data/" prefix, so false. The trailing separator added to
        /// basePath stops "/database/y" from matching base "/data".
        /// </summary>
        static bool IsInsideDirectory(string baseDir, string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            var basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? "." : baseDir)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(Path.Combine(string.IsNullOrEmpty(baseDir) ? "." : baseDir, name));
            return fullPath.StartsWith(basePath, StringComparison.Ordinal);
        }

        /// <summary>
        /// Reads RootVersions.json. Any app version string unequal to appVersion leads to an app
        /// update. Otherwise an ab version of 0 means no work, and any other value brings in that
        /// version's manifest to diff against localManifest.
        /// </summary>
        public static IEnumerator CoCreateUpdateTask(string updateUrl, string appVersion, string channelId, string defaultAppSourceUrl, Manifest localManifest)
        {
            // Cleared first so Status reports Pending while the requests are in flight.
            s_updateTask = null;

            RootVersions rootVersions;
            using (var www = new WWW(updateUrl + "/RootVersions.json"))
            {
                yield return www;
                rootVersions = RootVersions.Load(www.text);
            }

            var platform = PlatformHelper.Current;
            var latestVersion = rootVersions.GetAppVersion(platform);
            if (latestVersion != appVersion)
            {
                var appSource = rootVersions.GetAppSourceUrl(platform, channelId);
                if (appSource == null)
                    appSource = new RootVersions.AppSource { Url = defaultAppSourceUrl, Indirect = true };
                s_updateTask = new UpdateTask(latestVersion, appSource);
                yield break;
            }

            var abVersion = rootVersions.GetAbVersion(platform);
            if (abVersion == 0)
            {
                s_updateTask = UpdateTask.None;
                yield break;
            }

            Manifest manifest;
            using (var www = new WWW(string.Format("{0}/{1}/{2}/{3}", updateUrl, platform, abVersion, "Manifest.json")))
            {
                yield return www;
                manifest = Manifest.Load(www.text);
            }

            if (localManifest == null)
            {
                // With no local manifest, every remote element is queued for Add.
                s_updateTask = new UpdateTask(manifest.ConvertToAddSyncItems(), manifest, updateUrl);
            }
            else
            {
                var abSync = localManifest.GetSync(manifest);
                // Any Add, Modify or Remove uses the full diff; an all-Keep diff only restores
                // missing files.
                if (abSync.Any(item => item.Type != SyncType.Keep))
                    s_updateTask = new UpdateTask(abSync, manifest, updateUrl);
                else
                    s_updateTask = new UpdateTask(manifest, updateUrl);
            }
        }

        /// <summary>
        /// Hides the base member with the same name so callers get the update-task answer.
        /// </summary>
        new public static bool Scheduled
        {
            get { return s_updateTask != null && !s_updateTask.IsEmpty; }
        }

        /// <summary>
        /// Pending until a check finishes; then Latest for empty work, UpdateApp when an app
        /// version is set, else UpdateAb.
        /// </summary>
        public static VersionStatus Status
        {
            get
            {
                if (s_updateTask == null)
                    return VersionStatus.Pending;
                if (s_updateTask.IsEmpty)
                    return VersionStatus.Latest;
                if (!string.IsNullOrEmpty(s_updateTask.LatestAppVersion))
                    return VersionStatus.UpdateApp;
                return VersionStatus.UpdateAb;
            }
        }
    }
}
