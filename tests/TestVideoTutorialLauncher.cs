/*
 * Checks VideoTutorialLauncher against Rhino Mocks doubles for the process factory, the process
 * utility and one IProcess per tutorial kind. Each test first records the calls it expects,
 * through the ExpectDisplayTutorial helpers and direct calls such as SetForegroundWindow, then
 * runs the launcher inside ReplayAndVerify. The helpers also return an event raiser, so a test can
 * fire Exited and check that the launcher forgets the process and starts it again on the next
 * request.
 */
using NUnit.Framework;
using AlraLio.Utility.Rhino;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using System.Diagnostics;
using AlraLio.Utility;
using AlraLio.Utility.Diagnostics;

namespace AlraLio.Help
{
    [TestFixture]
    public class TestVideoTutorialLauncher : MockTestClass
    {
        private VideoTutorialLauncher instance;
        private IProcessFactory processFactoryMock;
        private ProcessUtility processUtilityMock;
        private IProcess processMockLaser;
        private IProcess processMockSkew;
        private IProcess processMockSpot;
        /// <summary>
        /// A single ProcessStartInfo instance is returned by every CreateStartInfo expectation and
        /// is then expected as the StartInfo assigned to the process.
        /// </summary>
        private ProcessStartInfo startInfoStub;

        protected override void SetupImpl()
        {
            processFactoryMock = Mocks.CreateMock<IProcessFactory>();
            processUtilityMock = Mocks.CreateMock<ProcessUtility>();
            processMockLaser = Mocks.CreateMock<IProcess>();
            processMockSkew = Mocks.CreateMock<IProcess>();
            processMockSpot = Mocks.CreateMock<IProcess>();
            startInfoStub = new ProcessStartInfo();

            // The construction is handed to StoreConstructor as a delegate, and it uses the mock
            // fields assigned above.
            StoreConstructor(() =>
            {
                instance = new VideoTutorialLauncher(processFactoryMock, processUtilityMock);
            });
        }

        /// <summary>
        /// No expectations are recorded, so a fresh launcher must report every kind as not launched
        /// without touching any mock.
        /// </summary>
        [Test]
        public void TestConstructor()
        {
            ReplayAndVerify(() =>
                                {
                                    Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ELaserAlignment));
                                    Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESkewAdjustment));
                                    Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESpotMeasurement));
                                });
        }

        [Test]
        public void TestDisplayTutorialVideoLaserAlign()
        {
            // Only the laser launch is recorded; the asserts then show that the dictionary holds
            // just that kind.
            ExpectDisplayTutorialLaser(); 

            ReplayAndVerify(() =>
                                {
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);

                                    Assert.IsTrue(instance.IsVideoTutorialLaunced(EVideoHelp.ELaserAlignment));
                                    Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESkewAdjustment));
                                    Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESpotMeasurement));
                                });
        }

        [Test]
        public void TestDisplayTutorialVideoSkewAdjust()
        {
            ExpectDisplayTutorialSkew();

            ReplayAndVerify(() =>
            {
                instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);

                Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ELaserAlignment));
                Assert.IsTrue(instance.IsVideoTutorialLaunced(EVideoHelp.ESkewAdjustment));
                Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESpotMeasurement));
            });
        }

        [Test]
        public void TestDisplayTutorialVideoSpotMeasurement()
        {
            ExpectDisplayTutorialSpot();

            ReplayAndVerify(() =>
            {
                instance.DisplayTutorialVideo(EVideoHelp.ESpotMeasurement);

                Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ELaserAlignment));
                Assert.IsFalse(instance.IsVideoTutorialLaunced(EVideoHelp.ESkewAdjustment));
                Assert.IsTrue(instance.IsVideoTutorialLaunced(EVideoHelp.ESpotMeasurement));
            });
        }

        /// <summary>
        /// Three different kinds each get their own launch and no SetForegroundWindow, since no
        /// kind is requested twice.
        /// </summary>
        [Test]
        public void TestDisplayTutorialVideoDifferentVideos()
        {
            ExpectDisplayTutorialLaser();
            ExpectDisplayTutorialSpot();
            ExpectDisplayTutorialSkew();

            ReplayAndVerify(() =>
                                {
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ESpotMeasurement);
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                });
        }

        /// <summary>
        /// Trace: the first Skew request launches; the second finds the entry and only brings it
        /// forward; Laser is not in the dictionary and launches; the last Skew request brings the
        /// Skew process forward again. That is why SetForegroundWindow is recorded twice.
        /// </summary>
        [Test]
        public void TestDisplayTutorialVideoAlreadyLaunched()
        {
            ExpectDisplayTutorialSkew();

            processUtilityMock.SetForegroundWindow(processMockSkew);

            /* this one should be ignored */
            ExpectDisplayTutorialLaser();

            processUtilityMock.SetForegroundWindow(processMockSkew);

            ReplayAndVerify(() =>
                                {
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                });

            
        }

        /// <summary>
        /// Skew is expected to launch twice: once at first, and again after Exited is raised and
        /// the handler has removed the dictionary entry. The middle request only brings the window
        /// forward.
        /// </summary>
        [Test]
        public void TestDisplayTutorialVideoVideoExitedDisplayAgainSkew()
        {
            var displaySkewExitedRaiser = ExpectDisplayTutorialSkew();
            processUtilityMock.SetForegroundWindow(processMockSkew);
            ExpectDisplayTutorialSkew();

            ReplayAndVerify(() =>
                                {
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                    displaySkewExitedRaiser.Raise();
                                    instance.DisplayTutorialVideo(EVideoHelp.ESkewAdjustment);
                                });
        }

        /// <summary>
        /// This follows the same sequence as the Skew case and checks that removal on exit also
        /// works for the laser entry.
        /// </summary>
        [Test]
        public void TestDisplayTutorialVideoVideoExitedDisplayAgainLaser()
        {
            var displayLaserExitedRaiser = ExpectDisplayTutorialLaser();
            processUtilityMock.SetForegroundWindow(processMockLaser);
            ExpectDisplayTutorialLaser();

            ReplayAndVerify(() =>
                                {
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);
                                    displayLaserExitedRaiser.Raise();
                                    instance.DisplayTutorialVideo(EVideoHelp.ELaserAlignment);
                                });
        }

        [Test]
        public void TestDisplayTutorialVideoVideoExitedDisplayAgainSpot()
        {
            var displaySpotExitedRaiser = ExpectDisplayTutorialSpot();
            processUtilityMock.SetForegroundWindow(processMockSpot);
            ExpectDisplayTutorialSpot();

            ReplayAndVerify(() =>
            {
                instance.DisplayTutorialVideo(EVideoHelp.ESpotMeasurement);
                instance.DisplayTutorialVideo(EVideoHelp.ESpotMeasurement);
                displaySpotExitedRaiser.Raise();
                instance.DisplayTutorialVideo(EVideoHelp.ESpotMeasurement);
            });
        }

        private IEventRaiser ExpectDisplayTutorialLaser()
        {
            Expect.Call(processFactoryMock.Create()).Return(processMockLaser);
            // The expected path uses the fixed fallback folder, so these tests assume no
            // VideoTutorials folder exists beside the test runner's startup path. If one is
            // present, CreateStartInfo receives a different argument and the strict mock rejects
            // the call.
            Expect.Call(processFactoryMock.CreateStartInfo(System.IO.Path.Combine(@"C:\ST\IntelliTrax\CTX_VideoTutorials", "Laser_Align.exe"))).Return(startInfoStub);
            // Setting properties and calling methods on the mock while recording registers them as
            // expected calls rather than running anything.
            processMockLaser.StartInfo = startInfoStub;
            processMockLaser.Start();
            processMockLaser.EnableRaisingEvents = true;
            // Subscribing null records that Exited will be subscribed; IgnoreArguments below lets
            // the launcher's lambda match, and GetEventRaiser returns the handle used to fire
            // Exited later.
            processMockLaser.Exited += null;

            return LastCall.IgnoreArguments().GetEventRaiser();
        }

        private IEventRaiser ExpectDisplayTutorialSpot()
        {
            Expect.Call(processFactoryMock.Create()).Return(processMockSpot);
            Expect.Call(processFactoryMock.CreateStartInfo(System.IO.Path.Combine(@"C:\ST\IntelliTrax\CTX_VideoTutorials", "Spot_Measure.exe"))).Return(startInfoStub);
            processMockSpot.StartInfo = startInfoStub;
            processMockSpot.Start();
            processMockSpot.EnableRaisingEvents = true;
            processMockSpot.Exited += null;

            return LastCall.IgnoreArguments().GetEventRaiser();
        }

        private IEventRaiser ExpectDisplayTutorialSkew()
        {
            // Each call of this helper adds one more expected Create that returns the same Skew
            // mock, so tests that relaunch call it twice.
            Expect.Call(processFactoryMock.Create()).Return(processMockSkew);
            Expect.Call(processFactoryMock.CreateStartInfo(System.IO.Path.Combine(@"C:\ST\IntelliTrax\CTX_VideoTutorials", "Skew_Adjust.exe"))).Return(startInfoStub);
            processMockSkew.StartInfo = startInfoStub;
            processMockSkew.Start();
            processMockSkew.EnableRaisingEvents = true;
            processMockSkew.Exited += null;

            return LastCall.IgnoreArguments().GetEventRaiser();
        }
    }
}
