/*
 * Starts one tutorial executable per EVideoHelp kind and remembers each running process, so a
 * repeated request brings the existing window forward instead of starting a second copy.
 * DisplayTutorialVideo creates the process through the injected factory and records it in a
 * dictionary keyed by kind. The process's Exited event removes that entry again, after which the
 * next request starts a fresh process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlraLio.Utility;
using AlraLio.Utility.Diagnostics;

namespace AlraLio.Help
{
    public class VideoTutorialLauncher
    {
        private readonly IProcessFactory _processFactory;
        private readonly ProcessUtility _processUtility;

        private const string VIDEO_TUTORIAL_FOLDER = "VideoTutorials";
        /// <summary>
        /// Holds at most one process per kind; an entry exists from a successful Start until its
        /// Exited handler runs.
        /// </summary>
        private readonly Dictionary<EVideoHelp, IProcess> _helpTypeToHandle;

        public VideoTutorialLauncher() : this(new ProcessFactory(), new ProcessUtility())
        {
        }

        public VideoTutorialLauncher(IProcessFactory processFactory, ProcessUtility processUtility)
        {
            _processFactory = processFactory;
            _processUtility = processUtility;
            _helpTypeToHandle = new Dictionary<EVideoHelp, IProcess>();
        }

        public virtual void DisplayTutorialVideo(EVideoHelp helpType)
        {
            if (_helpTypeToHandle.ContainsKey(helpType))
            {
                _processUtility.SetForegroundWindow(_helpTypeToHandle[helpType]);
                return;
            }

            var process = _processFactory.Create();

            process.StartInfo = _processFactory.CreateStartInfo(GetVideoTutorialExePath(helpType));

            // If Start throws, nothing has been added yet, so a later call tries to launch again.
            process.Start();
            // The entry is added and Exited wired before events are enabled, so a tutorial that has
            // already exited is still removed.
            _helpTypeToHandle.Add(helpType, process);
            process.Exited += () => OnExited(helpType);
            process.EnableRaisingEvents = true;
        }

        private void OnExited(EVideoHelp helpType)
        {
            if (_helpTypeToHandle.ContainsKey(helpType))
            {
                _helpTypeToHandle.Remove(helpType);
            }
        }

        private static string GetVideoTutorialExePath(EVideoHelp helpType)
        {
            return Path.Combine(GetVideoTutorialFolder(), GetVideoExecutable(helpType));
        }

        /// <summary>
        /// Only the three listed kinds map to an executable; any other value throws after the
        /// process object is created but before Start is called.
        /// </summary>
        private static string GetVideoExecutable(EVideoHelp type)
        {
            switch (type)
            {
                case EVideoHelp.ELaserAlignment:
                    return "Laser_Align.exe";
                case EVideoHelp.ESkewAdjustment:
                    return "Skew_Adjust.exe";
                case EVideoHelp.ESpotMeasurement:
                    return "Spot_Measure.exe";
                default:
                    throw new ApplicationException("No Video Tutorial for EVideoType " + type);
            }
        }

        /// <summary>
        /// Uses the VideoTutorials folder beside the running executable when it exists, otherwise
        /// the fixed absolute folder below; whether the file itself exists is not checked.
        /// </summary>
        private static string GetVideoTutorialFolder()
        {
            var path = Path.Combine(System.Windows.Forms.Application.StartupPath, VIDEO_TUTORIAL_FOLDER);

            if (Directory.Exists(path))
            {
                return path;
            }
            return @"C:\ST\IntelliTrax\CTX_VideoTutorials"; 
        }

        public bool IsVideoTutorialLaunced(EVideoHelp helpType)
        {
            return _helpTypeToHandle.ContainsKey(helpType);
        }
    }
}
