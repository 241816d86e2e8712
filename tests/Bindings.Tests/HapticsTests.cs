/*
 * Tests the bound haptic media SDK as a state machine. A track opens only from a readable URL,
 * playback calls succeed only in a fitting status and return Invalid otherwise, and Dispose ends
 * the SDK. Some tests read the Java object behind a binding's handle to see device state. Others
 * check that generated fields, the download thread and header parsing behave as the bindings
 * expose them.
 */
using System;
using System.IO;
using Android.Content;
using Android.OS;
using Com.Immersion.Content;
using Com.Immersion.Hapticmediasdk;
using Com.Immersion.Hapticmediasdk.Controllers;
using Java.Interop;
using Java.Nio;
using Xunit;
using Status = Com.Immersion.Hapticmediasdk.HapticContentSDK.SDKStatus;

namespace Bindings.Tests
{
    public class HapticsTests
    {
        const string Track = "https://media.example/track.hapt";

        /// <summary>
        /// Most playback tests start here: a fresh playback-mode SDK whose open of the remote track
        /// is asserted to succeed.
        /// </summary>
        static HapticContentSDK Opened()
        {
            var sdk = HapticContentSDKFactory.GetNewSDKInstance(HapticContentSDK.SdkmodeMediaplayback, new Context());
            Assert.Equal(HapticContentSDK.Success, sdk.OpenHaptics(Track));
            return sdk;
        }

        [Fact]
        public void FactoryMakesAPlaybackSdkNotYetInitialized()
        {
            var sdk = HapticContentSDKFactory.GetNewSDKInstance(HapticContentSDK.SdkmodeMediaplayback, new Context());

            Assert.IsType<MediaPlaybackSDK>(sdk);
            Assert.Equal(Status.NotInitialized, sdk.GetSDKStatus());
            Assert.Equal(HapticMediaSDKVersion.Version, sdk.Version);
            // Mode 1 yields null instead of an SDK.
            Assert.Null(HapticContentSDKFactory.GetNewSDKInstance(1, new Context()));
        }

        [Fact]
        public void OpenHapticsTakesAReadableTrackAndRefusesOthersWithTheirCodes()
        {
            // A real temp file gives a file URI that opens; appending .missing gives one that
            // points nowhere.
            var file = Path.GetTempFileName();
            var sdk = new MediaPlaybackSDK(new Context());

            Assert.Equal(HapticContentSDK.MalformedUrl, sdk.OpenHaptics("track.hapt"));
            Assert.Equal(HapticContentSDK.UnsupportedProtocol, sdk.OpenHaptics("ftp://media.example/track.hapt"));
            Assert.Equal(HapticContentSDK.InaccessibleUrl, sdk.OpenHaptics(new Uri(file + ".missing").AbsoluteUri));
            // The three refused opens leave the status NotInitialized.
            Assert.Equal(Status.NotInitialized, sdk.GetSDKStatus());
            Assert.Equal(HapticContentSDK.Success, sdk.OpenHaptics(new Uri(file).AbsoluteUri));
            Assert.Equal(Status.Initialized, sdk.GetSDKStatus());
            File.Delete(file);
        }

        [Fact]
        public void PlaybackCallsMoveTheStatusAndAreRefusedOutOfTurn()
        {
            // Play before any open is refused.
            Assert.Equal(HapticContentSDK.Invalid, new MediaPlaybackSDK(new Context()).Play());
            var sdk = Opened();

            // Pause before Play is refused; while playing, seek and update at positive times
            // succeed but a negative seek is refused.
            Assert.Equal(HapticContentSDK.Invalid, sdk.Pause());
            Assert.Equal(HapticContentSDK.Success, sdk.Play());
            Assert.Equal(Status.Playing, sdk.GetSDKStatus());
            Assert.Equal(HapticContentSDK.Success, sdk.Seek(1500));
            Assert.Equal(HapticContentSDK.Success, sdk.Update(2000));
            Assert.Equal(HapticContentSDK.Invalid, sdk.Seek(-1));
            Assert.Equal(HapticContentSDK.Success, sdk.Pause());
            Assert.Equal(Status.Paused, sdk.GetSDKStatus());
            Assert.Equal(HapticContentSDK.Success, sdk.Resume());
            Assert.Equal(Status.Playing, sdk.GetSDKStatus());
            Assert.Equal(HapticContentSDK.Success, sdk.Stop());
            Assert.Equal(Status.Stopped, sdk.GetSDKStatus());
            // After Stop, Resume is refused, unlike after Pause.
            Assert.Equal(HapticContentSDK.Invalid, sdk.Resume());
        }

        [Fact]
        public void MuteSilencesTheDeviceUntilUnmute()
        {
            var sdk = Opened();
            // The device comes from the Java object behind the SDK's handle, so muting is seen at
            // the device and not only in the SDK's status.
            var device = ((JavaSdks.Immersion.HapticContentSdk)JavaVm.Resolve(sdk.Handle)).Device;
            sdk.Play();

            Assert.True(device.Running);
            Assert.Equal(HapticContentSDK.Success, sdk.Mute());
            Assert.False(device.Running);
            Assert.Equal(HapticContentSDK.Success, sdk.Unmute());
            Assert.True(device.Running);

            // RuntimeInfo keeps its own mute flag, checked apart from the SDK.
            var info = new Com.Immersion.Hapticmediasdk.Utils.RuntimeInfo();
            info.Mute();
            Assert.False(info.AreHapticsEnabled());
            info.Unmute();
            Assert.True(info.AreHapticsEnabled());
        }

        [Fact]
        public void DisposeEndsTheSdk()
        {
            var sdk = Opened();
            sdk.Dispose();

            Assert.Equal(Status.Disposed, sdk.GetSDKStatus());
            Assert.True(sdk.MDisposed);
            Assert.Equal(HapticContentSDK.Invalid, sdk.Play());
            // Even opening the track again is refused after Dispose.
            Assert.Equal(HapticContentSDK.Invalid, sdk.OpenHaptics(Track));
        }

        [Fact]
        public void FieldsKeepWhatIsWrittenToThem()
        {
            MediaPlaybackSDK.B044A044Aъъ044Aъ = 42;
            MediaController.B04460446ццц0446 = 7;
            var sdk = Opened();
            // GetSDKStatus reports what was written to the status field, and Resume then succeeds
            // from that Paused state although Play was never called.
            sdk.MSDKStatus = Status.Paused;

            Assert.Equal(42, MediaPlaybackSDK.B044A044Aъъ044Aъ);
            Assert.Equal(7, MediaController.B04460446ццц0446);
            Assert.Equal(Status.Paused, sdk.GetSDKStatus());
            Assert.Equal(HapticContentSDK.Success, sdk.Resume());
        }

        [Fact]
        public void DownloadThreadStaticsAreLookedUpUnderTheirOwnNames()
        {
            // The field and the method with the near-identical name are separate members: writing
            // 3 to the field leaves the method returning 0.
            HapticDownloadThread.BЕЕ0415041504150415 = 3;

            Assert.Equal(3, HapticDownloadThread.BЕЕ0415041504150415);
            Assert.Equal(0, HapticDownloadThread.BЕ04150415041504150415());
        }

        [Fact]
        public void DownloadThreadTakesTheTrackUntilTerminated()
        {
            var thread = new HapticDownloadThread(Track, new Handler(), false, null);

            Assert.False(thread.IsFirstPacketReady);
            // A stream with all 8 requested bytes is written and marks the first packet ready; one
            // with only 2 of the 8 fails; after Terminate even a full stream fails.
            Assert.True(thread.WriteToFile(new MemoryStream(new byte[8]), 8));
            Assert.True(thread.IsFirstPacketReady);
            Assert.False(thread.WriteToFile(new MemoryStream(new byte[2]), 8));
            thread.Terminate();
            Assert.False(thread.WriteToFile(new MemoryStream(new byte[8]), 8));
        }

        [Fact]
        public void StatusesAreFoundByName()
        {
            // ValueOf matches the exact upper-case name, while ValueOfCaseInsensitive also takes
            // lower case.
            Assert.Equal(9, Status.Values().Length);
            Assert.Same(Status.Paused, Status.ValueOf("PAUSED"));
            Assert.Same(Status.Playing, Status.ValueOfCaseInsensitive("playing"));
        }

        [Fact]
        public void HeaderUtilsReadAHeaderAndLocateATime()
        {
            var uuid = Guid.NewGuid();
            // 23 bytes: the UUID big-endian in bytes 0 to 15, then major 2, minor 1, encryption 0,
            // 2 channels, 0x01F4 (500) in bytes 20 and 21, and 4 in byte 22.
            var header = new byte[23];
            uuid.TryWriteBytes(header, true, out _);
            header[16] = 2;
            header[17] = 1;
            header[19] = 2;
            header[20] = 0x01;
            header[21] = 0xF4;
            header[22] = 4;
            var utils = new HapticHeaderUtils();
            utils.SetEncryptedHSI(ByteBuffer.Wrap(header), header.Length);

            Assert.Equal(uuid.ToString(), utils.ContentUUID);
            Assert.Equal((2, 1, 0, 2), (utils.MajorVersionNumber, utils.MinorVersionNumber, utils.Encryption, utils.NumChannels));
            // The expected numbers line up as 2 channels × 4 = 8 bytes a block, and 500 × 8 = 4000
            // bytes for time 1000.
            Assert.Equal(500, utils.CalculateBlockRate());
            Assert.Equal(8, utils.CalculateBlockSize());
            Assert.Equal(4000, utils.CalculateByteOffsetIntoHapticData(1000));
        }
    }
}
