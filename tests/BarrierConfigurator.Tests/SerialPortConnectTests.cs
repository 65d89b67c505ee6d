/*
 * Runs SerialPortConnect against the stub over a socat pair. xUnit builds a new instance for each
 * test, so every test gets its own link and port. The test class is the parent, and replies passed
 * to ReadAnswer collect in answers. Tests that need replies call StartStub; the others leave the
 * device end silent. Dispose closes the port and then tears down the link.
 */
using AncillaryBarrierTools;
using System;
using System.Collections.Generic;
using Xunit;

namespace BarrierConfigurator.Tests
{
    /// <summary>
    /// SerialPortConnect against the barrier stand-in over a socat port pair.
    /// </summary>
    public sealed class SerialPortConnectTests : IDisposable, AnswerWrite
    {
        private readonly BarrierLink link = new BarrierLink();
        private readonly List<string> answers = new List<string>();
        private readonly SerialPortConnect port;

        public SerialPortConnectTests()
        {
            port = new SerialPortConnect(this, false);
        }

        void AnswerWrite.ReadAnswer(string incom)
        {
            answers.Add(incom);
        }

        /// <summary>
        /// Errors are ignored; each test checks its results directly.
        /// </summary>
        void AnswerWrite.SerialPortInError()
        {
        }

        public void Dispose()
        {
            port.ClosePort();
            link.Dispose();
        }

        [Fact]
        public void OpenSerialPortOpensOnlyAPortThatExists()
        {
            // socat never creates MissingPort, so opening it must return false rather than throw.
            Assert.False(new SerialPortConnect(this, false).OpenSerialPort(link.MissingPort));
            Assert.True(port.OpenSerialPort(link.ProgramPort));
            Assert.True(port.IsPortOpened());
        }

        [Fact]
        public void IsAnalogBarierTellsWhetherTheOtherEndAnswers()
        {
            port.OpenSerialPort(link.ProgramPort);
            // With nothing serving the device end there is no answer; the same open port must
            // report true once the stub runs.
            Assert.False(port.IsAnalogBarier());

            link.StartStub();
            Assert.True(port.IsAnalogBarier());
        }

        [Fact]
        public void SetCommandReturnsTheReplyUpToTheBracketLineWithoutUnknownLines()
        {
            link.StartStub();
            port.OpenSerialPort(link.ProgramPort);

            // The stub echoes "reset all" and answers "Unknown command", then echoes "get t" and
            // answers "[25.0,24.0]". The expected reply keeps both echoes, drops the Unknown line
            // and ends at the bracket line.
            string reply = port.SetCommand("reset all\rget t\r");

            Assert.Matches("^reset all\rget t\r\\[[^\r]+,[^\r]+\\]\r$", reply);
        }

        [Fact]
        public void SetCommandThrowsWhenNoLineStartsWithABracket()
        {
            link.StartStub();
            port.OpenSerialPort(link.ProgramPort);

            // "reset all" brings back only its echo and "Unknown command", with no line starting
            // with "[", so SetCommand gives up with a TimeoutException.
            Assert.Throws<TimeoutException>(() => port.SetCommand("reset all\r"));
        }

        [Fact]
        public void SetChangedSettingsHandsTheReplyToTheParentAndTheSettingReadsBack()
        {
            link.StartStub();
            port.OpenSerialPort(link.ProgramPort);

            // The stub reads channel 0 and value -50, stores it as MinT and answers "-50" then
            // "Done". With the echo, the parent receives exactly one reply, "min t: 0,
            // -50\r-50\rDone\r".
            port.SetChangedSettings("min t: 0, -50\r");

            Assert.Equal("min t: 0, -50\r-50\rDone\r", Assert.Single(answers));
            // "get range: 0" returns "[MinT,MaxT]", so the stored -50 must come first.
            Assert.Matches("\r\\[-50,[^\r]+\\]\r$", port.SetCommand("get range: 0\r"));
        }

        [Fact]
        public void ClosePortClosesAnOpenPortAndIgnoresOneNeverOpened()
        {
            port.OpenSerialPort(link.ProgramPort);

            port.ClosePort();
            // ClosePort on an instance that never opened a port must not throw.
            new SerialPortConnect(this, false).ClosePort();

            Assert.False(port.IsPortOpened());
        }
    }
}
