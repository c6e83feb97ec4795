using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Octarine;
using Octarine.OctarineEngine;
using Octarine.OctarineHooks;
using Xunit;

namespace Octarine.Tests
{
    /// <summary>The network OCR service stand-in on a free loopback port, with one code marked paid.</summary>
    public sealed class NetOcrService : IDisposable
    {
        public const string PaidCode = "PAID-IN-TESTS";
        public readonly string Url;
        private readonly Process _process;

        public NetOcrService()
        {
            int port = FreePort();
            string dll = typeof(NetOcrService).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>().First(a => a.Key == "NetOcr").Value;
            _process = Process.Start(new ProcessStartInfo("dotnet", $"\"{dll}\" --port {port} --paid {PaidCode} --Logging:LogLevel:Default=Warning") { UseShellExecute = false });
            Url = "http://127.0.0.1:" + port;
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", port).Close(); return; } catch (SocketException) { }
            throw new TimeoutException("NetOcr did not start");
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose() => _process.Kill();
    }

    public class OctarineProTests : IClassFixture<NetOcrService>
    {
        private readonly NetOcrService _service;

        public OctarineProTests(NetOcrService service)
        {
            _service = service;
            File.Delete(OctarineConfig.FilePath);
            OctarineEngines.Engines.Clear();
        }

        /// <summary>The host has started with these settings.</summary>
        private static void StartHost(string server, string code)
        {
            if (server != null) OctarineConfig.WriteConfig("NET+SERVER", server);
            if (code != null) OctarineConfig.WriteConfig("PRO+CODE", code);
            new OctarineProHook().TriggerEvent(OctarineEvent.OctarineMain);
        }

        /// <summary>Answers the next message box with the named button and gives the text it showed
        /// (Mono's message box keeps it in msgbox_text).</summary>
        private static Task<string> AnswerMessageBox(string button) => Task.Run(() =>
        {
            for (int i = 0; i < 300; i++, Thread.Sleep(100))
                foreach (Form box in Application.OpenForms)
                {
                    string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.BeginInvoke(new Action(() => box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick()));
                    return text;
                }
            return null;
        });

        [Theory]
        [InlineData("http://127.0.0.1:9", "http://127.0.0.1:9")]
        [InlineData(null, "https://netocr.example")]
        public void OctarineMain_ReadsTheCodeAndTheServiceAddressFromTheHostConfiguration(string setting, string server)
        {
            StartHost(setting, "CODE1");

            Assert.Equal("CODE1", OctarinePro.OctarinePro.Code);
            Assert.Equal(server, OctarinePro.OctarinePro.Server);
        }

        [Fact]
        public void OctarineReady_PaidCode_AddsAnEngineForEachTesseractLanguage()
        {
            StartHost(_service.Url, NetOcrService.PaidCode);
            string languages = Process.Start(new ProcessStartInfo("tesseract", "--list-langs") { UseShellExecute = false, RedirectStandardOutput = true }).StandardOutput.ReadToEnd();

            new OctarineProHook().TriggerEvent(OctarineEvent.OctarineReady);

            var expected = languages.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Where(l => l != "osd").Select(l => "NET" + l);
            Assert.Equal(expected, OctarineEngines.Engines.Select(e => e.ID));
            Assert.All(OctarineEngines.Engines.Cast<NetBaseEngine>(), e => Assert.Equal(Environment.MachineName, e.DataProcessor));
        }

        [Fact]
        public async Task OctarineReady_UnpaidCode_ShowsTheServiceErrorAndAddsNoEngine()
        {
            StartHost(_service.Url, "NOT-PAID");
            Task<string> shown = AnswerMessageBox("OK");

            new OctarineProHook().TriggerEvent(OctarineEvent.OctarineReady);

            Assert.Contains("This code is not a paid Pro code.", await shown);
            Assert.Empty(OctarineEngines.Engines);
        }

        [Fact]
        public async Task GetTextFromStreamAsync_PaidCode_ReturnsThePrintedWordAsAFragment()
        {
            StartHost(_service.Url, NetOcrService.PaidCode);
            var image = new MemoryStream();
            using (var bitmap = new Bitmap(300, 80))
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                g.DrawString("HELLO", new Font(FontFamily.GenericSansSerif, 30), Brushes.Black, 10, 10);
                bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            }
            image.Position = 0;

            // As a host without a UI thread calls it: the await resumes on another thread.
            var (page, error, message) = await Task.Run(() => new NetBaseEngine("eng", "eng").GetTextFromStreamAsync(image));

            Assert.Equal(OctarineError.Success, error);
            Assert.Null(message);
            OCRFragment word = Assert.Single(page.Fragments);
            Assert.Equal("HELLO", word.Text);
            Assert.True(word.Box.Left >= 10 && word.Box.Right <= 300 && word.Box.Width > 50, word.Box.ToString());
        }

        [Fact]
        public async Task GetTextFromStreamAsync_BodyIsNotJson_CouldNotParseResponse()
        {
            int port = NetOcrService.FreePort();
            var listener = new HttpListener();
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            Task answer = listener.GetContextAsync().ContinueWith(t =>
            {
                byte[] body = Encoding.UTF8.GetBytes("<html>Service unavailable</html>");
                t.Result.Response.OutputStream.Write(body, 0, body.Length);
                t.Result.Response.Close();
            });
            StartHost($"http://127.0.0.1:{port}", NetOcrService.PaidCode);
            var image = new MemoryStream();
            using (var bitmap = new Bitmap(10, 10)) bitmap.Save(image, System.Drawing.Imaging.ImageFormat.Png);
            image.Position = 0;

            var result = await new NetBaseEngine("eng", "eng").GetTextFromStreamAsync(image);

            await answer;
            listener.Stop();
            Assert.Equal((null, OctarineError.InvalidResponse, "Could not parse response !"), result);
        }

        [Theory]
        [InlineData("Yes", true)]
        [InlineData("No", false)]
        public async Task CanEnable_AsksForConsentAndRemembersAYes(string answer, bool enabled)
        {
            var engine = new NetBaseEngine("eng", "eng") { DataProcessor = "vm" };
            Task<string> shown = AnswerMessageBox(answer);

            Assert.Equal(enabled, engine.CanEnable(false));

            Assert.Contains("eng", await shown);
            Assert.Equal(enabled, engine.CanEnable());
        }
    }
}
