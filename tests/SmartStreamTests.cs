/*
 * Runs the map image tool as a separate process against a map server process that is started for
 * each test with a user name and password. Each test checks the tool's exit code, the images and
 * error logs it writes, and the requests the server printed. Template composes the settings file,
 * and Run writes it, an input table and a list of output image names into a fresh folder, then
 * starts the tool there. Checks read the server's accumulated Output or the tool's own output kept
 * in m_tOutput. One test uses a raw socket listener instead, to cut an image off midway.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace Tests
{
    public class SmartStreamTests : IDisposable
    {
        private const string Exe = "SmartStreamTest.exe";
        /// <summary>
        /// The trailing space lets Run append extra arguments. Width 144 and height 72 are the
        /// sizes that the request numbers below derive from.
        /// </summary>
        private const string Arguments = "-input=input.tsv -output=names.txt -error=errors.log -templateFile=template.txt -width=144 -height=72 ";
        private readonly ServerProcess m_tServer = new ServerProcess("MellazoMapsServer.exe", "demo secret");
        private string m_tOutput;

        public void Dispose()
        {
            m_tServer.Dispose();
        }

        /// <summary>
        /// The template points at the server's /map address. FieldList is street,city, so #1 and #2
        /// in mode values stand for those two input columns.
        /// </summary>
        private string Template(string mode, string values, string password = "secret")
        {
            return "UserName=demo\nPassword=" + password + "\nLocrMapsDomain=http://127.0.0.1:" + m_tServer.Port + "/map\n" +
                "MapCreationMode=" + mode + "\nFieldList=street,city\nPreviewDpi=150\nProductionDpi=300\nMapConfiguration=standard\n" + values;
        }

        /// <summary>Writes the three files into a new folder, runs SmartStreamTest there and returns its exit code.</summary>
        private int Run(string folder, string template, string input, string names, string extraArguments = "")
        {
            File.WriteAllText(Path.Combine(folder, "template.txt"), template);
            File.WriteAllText(Path.Combine(folder, "input.tsv"), input);
            File.WriteAllText(Path.Combine(folder, "names.txt"), names);
            return ProcessRunner.Run(Exe, folder, Arguments + extraArguments, out m_tOutput);
        }

        private static Size ImageSize(string path)
        {
            using (Image tImage = Image.FromFile(path)) { return tImage.Size; }
        }

        [Fact]
        public void MissingArgumentsAreEachNamedInErrorsTxt()
        {
            string tFolder = ProcessRunner.NewFolder();
            string tOutput;
            // With no arguments at all, errors go to errors.txt in the working folder and the exit
            // code is 1.
            Assert.Equal(1, ProcessRunner.Run(Exe, tFolder, "", out tOutput));
            string tErrors = File.ReadAllText(Path.Combine(tFolder, "errors.txt"));
            foreach (string tParameter in new[] { "-error=", "-input=", "-output=", "-templateFile=", "-width=", "-height=" })
            {
                Assert.Contains("(use parameter '" + tParameter, tErrors);
            }

            Assert.Equal(1, ProcessRunner.Run(Exe, tFolder, "-input=missing.tsv -width=100 -height=50", out tOutput));
            tErrors = File.ReadAllText(Path.Combine(tFolder, "errors.txt"));
            Assert.Contains("Error: input file (missing.tsv) does not exist!", tErrors);
            // Once a width and height are given, the errors about them go away, and the missing
            // input file is named.
            Assert.DoesNotContain("no width", tErrors);
        }

        [Fact]
        public void TemplateWithoutItsValuesIsRefusedBeforeAnyRequest()
        {
            string tFolder = ProcessRunner.NewFolder();
            // A template with only the mode is refused in full: each missing key is reported, the
            // exit code is 1, no image is written, and the server never receives a map? request.
            Assert.Equal(1, Run(tFolder, "MapCreationMode=address\n", "street\tcity\nMain St 1\tBerlin\n", "a.jpg\n"));
            string tErrors = File.ReadAllText(Path.Combine(tFolder, "errors.log"));
            foreach (string tMissing in new[] { "'UserName=", "'Password=", "address or coordinates", "'FieldList=", "'PreviewDpi=", "'ProductionDpi=", "'LocrMapsDomain=", "'MapConfiguration=" })
            {
                Assert.Contains(tMissing, tErrors);
            }
            Assert.False(File.Exists(Path.Combine(tFolder, "a.jpg")));
            Assert.DoesNotContain("map?", m_tServer.Output);
        }

        [Fact]
        public void EachModeAsksTheServerWithTheRecordsValuesAndWritesTheImage()
        {
            // Each row holds the mode, its extra template values and the part of the request it
            // must produce. #1 and #2 become the record's street and city, URL-encoded, so 'Main
            // St 1, Berlin' becomes Main+St+1%2c+Berlin.
            var tModes = new[]
            {
                new[] { "address", "StartAddress=#1, #2\nAddressRange=500\n", "address_1=Main+St+1%2c+Berlin" },
                new[] { "route", "StartAddress=#1\nDestinationAddress=#2\nRouting=fast\n", "address_1=Main+St+1&address_2=Berlin" },
                new[] { "coordinates", "LatitudeMin=#1\nLatitudeMax=53\nLongitudeMin=13\nLongitudeMax=14\n", "latitude_min=Main+St+1&latitude_max=53&longitude_min=13&longitude_max=14" },
                new[] { "manual", "LatitudeMin=52\nUrlParameters=center=#2&zoom=5\n", "&resize_width=300&center=Berlin&zoom=5" },
            };
            foreach (string[] tMode in tModes)
            {
                string tFolder = ProcessRunner.NewFolder();
                Assert.Equal(0, Run(tFolder, Template(tMode[0], tMode[1]), "street\tcity\nMain St 1\tBerlin\nElm St 2\tBonn\n", "a.jpg\nb.jpg\n"));
                // The request numbers fit 300 dpi on sizes in 1/72 inch: 144 × 300 / 72 = 600 and
                // 72 × 300 / 72 = 300. Previews ask for resize_width 300, which is 150 dpi, and
                // give 300 by 150 images.
                Assert.Contains("map_config=standard&print=0&width=600&height=300&resize_width=300&", m_tServer.Output);
                Assert.Contains(tMode[2], m_tServer.Output);
                Assert.Equal(new Size(300, 150), ImageSize(Path.Combine(tFolder, "a.jpg")));
                Assert.Equal(new Size(300, 150), ImageSize(Path.Combine(tFolder, "b.jpg")));
                Assert.False(File.Exists(Path.Combine(tFolder, "errors.log")));
            }

            string tProductionFolder = ProcessRunner.NewFolder();
            // With -preview=false the request carries print=1 and no resize, and the image keeps
            // the full 600 by 300.
            Assert.Equal(0, Run(tProductionFolder, Template("address", "StartAddress=#2\n"), "street\tcity\nMain St 1\tKiel\n", "p.jpg\n", "-preview=false"));
            Assert.Contains("print=1&width=600&height=300&address_1=Kiel", m_tServer.Output);
            Assert.Equal(new Size(600, 300), ImageSize(Path.Combine(tProductionFolder, "p.jpg")));
        }

        [Fact]
        public void WrongPasswordGivesTheAuthorizationLine()
        {
            string tFolder = ProcessRunner.NewFolder();
            // A refused login still exits with 0: only the image fails, and its line goes to
            // errors.log.
            Assert.Equal(0, Run(tFolder, Template("address", "StartAddress=#1\n", "wrong"), "street\tcity\nMain St 1\tBerlin\n", "a.jpg\n"));
            Assert.Equal("Error creating 'a.jpg': authorization failed (wrong user name and/or password)!",
                File.ReadAllText(Path.Combine(tFolder, "errors.log")).Trim());
            Assert.False(File.Exists(Path.Combine(tFolder, "a.jpg")));
        }

        [Fact]
        public void RecordErrorsAreLoggedAndTheDefaultImageTakesTheFailedPlace()
        {
            string tFolder = ProcessRunner.NewFolder();
            File.WriteAllText(Path.Combine(tFolder, "default.jpg"), "default image");
            // Three records: a good one, one with an empty street, and one with a single column
            // under a two-column header.
            Assert.Equal(0, Run(tFolder, Template("route", "StartAddress=#1\nDestinationAddress=#2\nDefaultImageOnError=default.jpg\n"),
                "street\tcity\nMain St 1\tBerlin\n\tBonn\nonly one column\n", "a.jpg\nb.jpg\nc.jpg\n"));
            // The lines are sorted before comparing, so the test does not depend on the order they
            // were logged in.
            string[] tErrors = File.ReadAllLines(Path.Combine(tFolder, "errors.log")).Where(l => l.Length > 0).OrderBy(l => l).ToArray();
            Assert.Equal(new[]
            {
                "Error creating 'b.jpg': address not found (address_1=&address_2=Bonn)!",
                "Error creating 'c.jpg': number of input fields mismatch!",
            }, tErrors);
            // The default image is copied in place of the address that was not found, but the
            // record whose fields mismatch gets no file.
            Assert.Equal("default image", File.ReadAllText(Path.Combine(tFolder, "b.jpg")));
            Assert.Equal(new Size(300, 150), ImageSize(Path.Combine(tFolder, "a.jpg")));
            Assert.False(File.Exists(Path.Combine(tFolder, "c.jpg")));

            // A template field that the header lacks stops the run, also with fewer columns than fields.
            string tMismatchFolder = ProcessRunner.NewFolder();
            // The header lacks city, which the template's FieldList names, so the whole run stops
            // with exit code 1 and writes no image.
            Assert.Equal(1, Run(tMismatchFolder, Template("address", "StartAddress=#1\n"), "street\nMain St 1\n", "a.jpg\n"));
            Assert.Equal("Error: field names in template file and input data file mismatch!", File.ReadAllText(Path.Combine(tMismatchFolder, "errors.log")).Trim());
            Assert.False(File.Exists(Path.Combine(tMismatchFolder, "a.jpg")));
        }

        [Fact]
        public void AnImageBrokenOffMidwayIsLoggedAndTheDefaultImageTakesItsPlace()
        {
            // A server that gives a key, then answers each map with ten of the bytes it announced and resets the connection.
            TcpListener tListener = new TcpListener(IPAddress.Loopback, 0);
            tListener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        using (TcpClient tClient = tListener.AcceptTcpClient())
                        {
                            NetworkStream tStream = tClient.GetStream();
                            StreamReader tReader = new StreamReader(tStream, Encoding.ASCII);
                            string tRequest = tReader.ReadLine();
                            // Header lines are read up to the empty line that ends the request, so
                            // the answer goes out only after the whole request has arrived.
                            while (tReader.ReadLine().Length > 0) { }
                            // Key requests get a complete 32-digit hex answer. Every other request
                            // is promised 100000 bytes and sent ten.
                            string tBody = tRequest.Contains("get_auth_key") ? Guid.NewGuid().ToString("N") : "0123456789";
                            int tLength = tRequest.Contains("get_auth_key") ? tBody.Length : 100000;
                            byte[] tAnswer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + tLength + "\r\nConnection: close\r\n\r\n" + tBody);
                            tStream.Write(tAnswer, 0, tAnswer.Length);
                            Thread.Sleep(300);
                            // A zero linger time makes Close reset the connection instead of
                            // ending it normally, so the client sees the body break off.
                            tClient.Client.LingerState = new LingerOption(true, 0);
                            tClient.Client.Close();
                        }
                    }
                }
                catch (SocketException) { }
            }) { IsBackground = true }.Start();

            string tFolder = ProcessRunner.NewFolder();
            File.WriteAllText(Path.Combine(tFolder, "default.jpg"), "default image");
            // Only the port is swapped, so the tool talks to this listener on the same /map path.
            string tTemplate = Template("address", "StartAddress=#1\nDefaultImageOnError=default.jpg\n")
                .Replace(":" + m_tServer.Port + "/", ":" + ((IPEndPoint)tListener.LocalEndpoint).Port + "/");
            try
            {
                Assert.Equal(0, Run(tFolder, tTemplate, "street\tcity\nMain St 1\tBerlin\n", "a.jpg\n", "-preview=false"));
            }
            finally
            {
                tListener.Stop();
            }
            // The record's error is logged with the address unencoded, and default.jpg takes the
            // image's place while the exit code stays 0.
            Assert.StartsWith("Error creating 'a.jpg': ", File.ReadAllText(Path.Combine(tFolder, "errors.log")));
            Assert.EndsWith("(address_1=Main St 1)!", File.ReadAllText(Path.Combine(tFolder, "errors.log")).Trim());
            Assert.Equal("default image", File.ReadAllText(Path.Combine(tFolder, "a.jpg")));
        }

        [Fact]
        public void PreviewCacheServesWithoutTheServerAndKeepsCacheSizeFiles()
        {
            string tFolder = ProcessRunner.NewFolder();
            // CacheSize=1 keeps one cached map in the tmp folder that ProcessRunner gives the tool
            // as TMPDIR.
            string tTemplate = Template("address", "StartAddress=#1\nCacheSize=1\n");
            const string tInput = "street\tcity\nMain St 1\tBerlin\nElm St 2\tBonn\n";
            Assert.Equal(0, Run(tFolder, tTemplate, tInput, "a.jpg\nb.jpg\n"));
            Assert.Single(Directory.GetFiles(Path.Combine(tFolder, "tmp"), "mellazoMap_*"));

            // With the server gone, the second run can only use the cached map. The other image
            // fails and is logged, and the test does not fix which of the two survives.
            m_tServer.Dispose();
            File.Delete(Path.Combine(tFolder, "a.jpg"));
            File.Delete(Path.Combine(tFolder, "b.jpg"));
            Run(tFolder, tTemplate, tInput, "a.jpg\nb.jpg\n");
            string[] tImages = new[] { "a.jpg", "b.jpg" }.Where(n => File.Exists(Path.Combine(tFolder, n))).ToArray();
            Assert.Single(tImages);
            Assert.Equal(new Size(300, 150), ImageSize(Path.Combine(tFolder, tImages[0])));
            Assert.Contains("Error creating", File.ReadAllText(Path.Combine(tFolder, "errors.log")));
        }

        [Fact]
        public void DebugPrintsEachRequestWithKeyAndTokenMasked()
        {
            string tFolder = ProcessRunner.NewFolder();
            Assert.Equal(0, Run(tFolder, Template("address", "StartAddress=#2\n"), "street\tcity\nMain St 1\tBerlin\n", "a.jpg\n", "-debug=true"));
            // -debug=true prints each request URL to the output with key and token replaced by
            // ***.
            Assert.Contains("http://127.0.0.1:" + m_tServer.Port + "/map?username=demo&key=***&token=***&map_config=standard&print=0", m_tOutput);
            Assert.Contains("&address_1=Berlin", m_tOutput);
            // No run of 32 lowercase hex digits may appear anywhere in the output, so no unmasked
            // value of that shape slips through.
            Assert.DoesNotMatch(new Regex("[0-9a-f]{32}"), m_tOutput);
            Assert.True(File.Exists(Path.Combine(tFolder, "a.jpg")));
        }
    }
}
