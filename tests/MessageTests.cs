/*
 * Pins the binary form of each proxy message type and checks that copying, cloning and reading
 * back all reproduce it. Hex turns a message's bytes into space-separated uppercase pairs, and
 * Read parses such a string into a fresh instance, so one expected string checks both writing and
 * reading. Further tests cover a zero presence flag leaving a name null, short input throwing
 * EndOfStreamException, and CopyTo into a different message type throwing InvalidCastException.
 */
using System;
using System.IO;
using Microsoft.Dss.Core;
using Robotics.Proxy;
using Xunit;

namespace Robotics.Proxy.Tests
{
    public class MessageTests
    {
        /// <summary>
        /// BitConverter joins bytes as "01-02", so swapping the dashes for spaces yields the same
        /// form as the expected literals.
        /// </summary>
        private static string Hex(IDssSerializable message)
        {
            var stream = new MemoryStream();
            message.Serialize(new BinaryWriter(stream));
            return BitConverter.ToString(stream.ToArray()).Replace('-', ' ');
        }

        /// <summary>
        /// Spaces are stripped because Convert.FromHexString accepts only an even run of hex
        /// digits; an empty string yields zero bytes.
        /// </summary>
        private static T Read<T>(string hex) where T : IDssSerializable, new()
        {
            var bytes = Convert.FromHexString(hex.Replace(" ", ""));
            return (T)new T().Deserialize(new BinaryReader(new MemoryStream(bytes)));
        }

        // The message writes the given bytes, and so do its CopyTo target, its clone and a fresh
        // instance read back from those bytes.
        private static void AssertCopiesAndSerializes<T>(T message, string hex) where T : IDssSerializable, ICloneable, new()
        {
            Assert.Equal(hex, Hex(message));
            var copy = new T();
            message.CopyTo(copy);
            Assert.Equal(hex, Hex(copy));
            Assert.Equal(hex, Hex((T)message.Clone()));
            // Reading the expected bytes and writing them again checks the read path against the
            // same layout.
            Assert.Equal(hex, Hex(Read<T>(hex)));
        }

        [Fact]
        public void StateCopiesAndSerializes()
        {
            // Layout traced: 01 presence flag, 02 length, 61 62 for "ab", then little-endian
            // floats in order: 1.5f is 00 00 C0 3F, 2f is 00 00 00 40, 1f is 00 00 80 3F.
            AssertCopiesAndSerializes(new Oak_PState { UserDeviceName = "ab", Temperature = 1.5f, Pressure = 2f, FrameNumber = 1f },
                "01 02 61 62 00 00 C0 3F 00 00 00 40 00 00 80 3F");
        }

        [Fact]
        public void LedModeMessagesCopyAndSerialize()
        {
            // A bool takes one byte and an int four little-endian bytes, so LedMode 2 becomes 02
            // 00 00 00 after the VolatileMem byte.
            AssertCopiesAndSerializes(new SetLedModeQuery { VolatileMem = true, LedMode = 2 }, "01 02 00 00 00");
            AssertCopiesAndSerializes(new GetLedModeQuery { VolatileMem = true }, "01");
            AssertCopiesAndSerializes(new GetLedModeResponse { LedMode = 1 }, "01 00 00 00");
        }

        [Fact]
        public void ReportModeMessagesCopyAndSerialize()
        {
            AssertCopiesAndSerializes(new SetReportModeQuery { VolatileMem = false, ReportMode = 3 }, "00 03 00 00 00");
            AssertCopiesAndSerializes(new GetReportModeQuery { VolatileMem = true }, "01");
            AssertCopiesAndSerializes(new GetReportModeResponse { ReportMode = 3 }, "03 00 00 00");
        }

        [Fact]
        public void ReportRateMessagesCopyAndSerialize()
        {
            AssertCopiesAndSerializes(new GetReportRateQuery { VolatileMem = true }, "01");
            AssertCopiesAndSerializes(new GetReportRateResponse { ReportRate = 100 }, "64 00 00 00");
            // Here the rate comes before VolatileMem: 10 is 0A 00 00 00, then 01, unlike the set
            // queries above, which write the flag first.
            AssertCopiesAndSerializes(new SetReportRateQuery { ReportRate = 10, VolatileMem = true }, "0A 00 00 00 01");
        }

        [Fact]
        public void SampleRateMessagesCopyAndSerialize()
        {
            AssertCopiesAndSerializes(new SetSampleRateQuery { SampleRate = 50, VolatileMem = false }, "32 00 00 00 00");
            AssertCopiesAndSerializes(new GetSampleRateQuery { VolatileMem = true }, "01");
            AssertCopiesAndSerializes(new GetSampleRateResponse { SampleRate = 50 }, "32 00 00 00");
        }

        [Fact]
        public void UserChannelNameMessagesCopyAndSerialize()
        {
            // Channel 2 gives 02 00 00 00, then presence 01, length 01 and 54 for "T", and finally
            // 00 for VolatileMem false.
            AssertCopiesAndSerializes(new SetUserChannelNameQuery { Channel = 2, UserChannelName = "T", VolatileMem = false }, "02 00 00 00 01 01 54 00");
            AssertCopiesAndSerializes(new GetUserChannelNameQuery { Channel = 1, VolatileMem = true }, "01 00 00 00 01");
        }

        [Fact]
        public void UserDeviceNameMessagesCopyAndSerialize()
        {
            AssertCopiesAndSerializes(new SetUserDeviceNameQuery { UserDeviceName = "abc", VolatileMem = true }, "01 03 61 62 63 01");
            AssertCopiesAndSerializes(new GetUserDeviceNameQuery { VolatileMem = true }, "01");
            // An empty name is still marked present (01) with length 00, unlike a null name, which
            // writes only 00.
            AssertCopiesAndSerializes(new GetUserDeviceNameResponse { UserDeviceName = "" }, "01 00");
        }

        [Fact]
        public void ZeroPresenceFlagLeavesNameNull()
        {
            // A null name writes only its 00 flag, so the state is 1 flag byte plus 12 float
            // bytes, 13 in all.
            Assert.Equal(13, Hex(new Oak_PState { Pressure = 2f }).Split(' ').Length);
            // After the 00 flag no name is read; the floats read as 0, then 00 00 00 40 for
            // Pressure 2f, then 0.
            var state = Read<Oak_PState>("00 00 00 00 00 00 00 00 40 00 00 00 00");
            Assert.Null(state.UserDeviceName);
            Assert.Equal(2f, state.Pressure);

            Assert.Equal("02 00 00 00 00 01", Hex(new SetUserChannelNameQuery { Channel = 2, VolatileMem = true }));
            var channel = Read<SetUserChannelNameQuery>("02 00 00 00 00 01");
            Assert.Null(channel.UserChannelName);
            Assert.True(channel.VolatileMem);

            Assert.Equal("00 01", Hex(new SetUserDeviceNameQuery { VolatileMem = true }));
            var device = Read<SetUserDeviceNameQuery>("00 01");
            Assert.Null(device.UserDeviceName);
            Assert.True(device.VolatileMem);

            Assert.Equal("00", Hex(new GetUserDeviceNameResponse()));
            Assert.Null(Read<GetUserDeviceNameResponse>("00").UserDeviceName);
        }

        [Fact]
        public void TruncatedStreamThrows()
        {
            // With no bytes at all, the very first read runs out.
            Assert.Throws<EndOfStreamException>(() => Read<GetReportModeResponse>(""));
            // Four bytes cover SampleRate 50, but the VolatileMem byte that completes the
            // five-byte form is missing.
            Assert.Throws<EndOfStreamException>(() => Read<SetSampleRateQuery>("32 00 00 00"));
            // The length byte promises three characters and only one follows.
            Assert.Throws<EndOfStreamException>(() => Read<SetUserDeviceNameQuery>("01 03 61"));
            // The 00 flag and Temperature 1.5f are read, then Pressure finds no bytes.
            Assert.Throws<EndOfStreamException>(() => Read<Oak_PState>("00 00 00 C0 3F"));
        }

        [Fact]
        public void CopyToAnotherMessageTypeThrows()
        {
            // CopyTo needs a target of the source's own type; any other message type throws
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new SetLedModeQuery().CopyTo(new GetLedModeQuery()));
            Assert.Throws<InvalidCastException>(() => new Oak_PState().CopyTo(new GetUserDeviceNameResponse()));
        }
    }
}
