/*
 * Checks two failure cases: an empty temp file sent to the running receiver, and a send to a free
 * port where nothing listens. Both must return Fail with the "Upload failed" header, and the
 * receiver's folder must stay empty.
 */
using System.IO;
using SupportTool.Main;
using Xunit;

namespace SupportTool.Tests
{
    public class SenderTests : IClassFixture<ReceiverFixture>
    {
        private readonly ReceiverFixture _receiver;

        public SenderTests(ReceiverFixture receiver)
        {
            _receiver = receiver;
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void SendFiles_WhenServerRefusesOrIsUnreachable_Fails(bool serverRunning)
        {
            var empty = Path.GetTempFileName();
            var sender = new Sender(serverRunning ? _receiver.Url : $"http://127.0.0.1:{ReceiverFixture.FreePort()}/");

            var result = sender.SendFiles(empty);
            File.Delete(empty);

            Assert.Equal(SendResult.Fail, result);
            Assert.Equal("Upload failed", sender.StatusHeader);
            Assert.Empty(Directory.GetFiles(_receiver.Folder));
        }
    }
}
