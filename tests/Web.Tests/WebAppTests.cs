using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ElnoRa.Core;
using ElnoRa.Core.Data;
using IDataAccess;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.Hosting;
using Newtonsoft.Json.Linq;
using WindnTrees.Abstraction.Core.DataAccess.RepoFactorys;
using Xunit;

namespace Web.Tests
{
    /// <summary>
    /// The web app on a free port of 127.0.0.1, over fresh core and history catalogs holding three web
    /// accounts: "alice" (Express, vehicle 1), "relay" (Express, no vehicles) and "carol" (of no known
    /// type); vehicle 2 belongs to nobody.
    /// </summary>
    public class WebAppFixture : IDisposable
    {
        public IHost Host { get; }
        public string Url { get; }

        // The SQL Server stand-in's default data folder holds one folder per server.
        private static string ServerFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "SqlServerStandIn", DataRepoBaseFactory.ServerPath);

        public WebAppFixture()
        {
            DataRepoBaseFactory.ServerPath = "webtests-" + Guid.NewGuid().ToString("N");
            DataRepoBaseFactory.ServerCatalog = "Core";
            DataRepoBaseFactory.ServerCatalogHistory = "History";
            Directory.CreateDirectory(ServerFolder);

            var stamp = new byte[8];
            using (var core = new AppServiceCoreEntitiesContext())
            {
                core.Database.EnsureCreated();
                core.Customers.Add(new Customer { CustomerId = 1, BranchId = "B", Nic = "N", FirstName = "Al", LastName = "Ice", RegisteredBy = "t", Tstamp = stamp });
                foreach (var web in new[] { "alice", "relay" })
                    core.WebAccounts.Add(new WebAccount { WebId = web, WebPassword = "secret", CustomerId = 1, WebAccType = "Express", Enabled = true, CreatedBy = "t", Tstamp = stamp });
                core.WebAccounts.Add(new WebAccount { WebId = "carol", WebPassword = "secret", CustomerId = 1, WebAccType = "Standard", Enabled = true, CreatedBy = "t", Tstamp = stamp });
                foreach (long id in new long[] { 1, 2 })
                {
                    core.Vehicles.Add(new Vehicle { VehicleId = id, CustomerId = 1, GroupId = "G", BranchId = "B", PackageId = "P", RegNo = "REG" + id, ServiceStatusId = "Active", LocationStatus = "Normal", RegisteredBy = "t", Tstamp = stamp });
                    core.VehicleHistory.Add(new VehicleHistory { VehicleId = id, GroupId = "G", RegNo = "REG" + id, Ns = "N", Ew = "E", Status = "A", Src = "GPRS" });
                }
                core.WebVehicles.Add(new WebVehicle { WebId = "alice", VehicleId = 1, CreatedBy = "t", Tstamp = stamp });
                core.SaveChanges();
            }
            using (var history = new AppServiceHistoryEntitiesContext())
            {
                history.Database.EnsureCreated();
                foreach (long id in new long[] { 1, 2 })
                {
                    history.Gpsalerts.Add(new Gpsalert { Uid = Guid.NewGuid(), VehicleId = id, RegNo = "REG" + id, GroupId = "G", AlarmType = 141, AlarmDetail = "SOS", RefNmea = "", AlarmTime = DateTime.Now, Tstamp = stamp });
                    history.GpsweeklyHistory.Add(new GpsweeklyHistory { Uid = Guid.NewGuid(), VehicleId = id, RegNo = "REG" + id, GroupId = "G", Ns = "N", Ew = "E", Status = "A", Src = "GPRS", HistoryTime = DateTime.Now });
                }
                history.SaveChanges();
            }

            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Host = Program.CreateHostBuilder(new[] { "--urls", Url }).Build();
            Host.Start();
        }

        public void Dispose()
        {
            Host.StopAsync().Wait();
            Host.Dispose();
            Directory.Delete(ServerFolder, true);
        }
    }

    public class WebAppTests : IClassFixture<WebAppFixture>
    {
        private readonly WebAppFixture app;

        public WebAppTests(WebAppFixture app)
        {
            this.app = app;
        }

        private HttpClient Client(string user, string password)
        {
            var client = new HttpClient { BaseAddress = new Uri(app.Url) };
            if (user != null)
                client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
            return client;
        }

        private static async Task<JObject> Post(HttpClient client, string path, object body)
        {
            var response = await client.PostAsync(path, new StringContent(JObject.FromObject(body).ToString(), Encoding.UTF8, "application/json"));
            response.EnsureSuccessStatusCode();
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        [Theory]
        [InlineData("/Location/GetLocations")]
        [InlineData("/History/GetLocations")]
        [InlineData("/Alert/GetAlerts")]
        public async Task DataRoutesGiveTheAccountsVehiclesOnly(string path)
        {
            var result = await Post(Client("alice", "secret"), path, new { keyword = "alice" });

            Assert.Equal(JTokenType.Null, result["errors"].Type);
            var rows = (JArray)result["contents"];
            Assert.Single(rows);
            Assert.Equal(1, (long)rows[0]["VehicleId"]);
            Assert.Equal(1, (long)result["total"]);
        }

        [Theory]
        [InlineData("/Location/GetLocations")]
        [InlineData("/History/GetLocations")]
        [InlineData("/Alert/GetAlerts")]
        public async Task DataRoutesSendAnAnonymousCallerToSignIn(string path)
        {
            var response = await Client(null, null).PostAsync(path, new StringContent("{\"keyword\":\"alice\"}", Encoding.UTF8, "application/json"));

            Assert.Equal("/Home/Index", response.RequestMessage.RequestUri.AbsolutePath);
        }

        [Theory]
        [InlineData("/Location/GetLocations")]
        [InlineData("/History/GetLocations")]
        [InlineData("/Alert/GetAlerts")]
        public async Task AccountOfNoKnownTypeGetsNoRows(string path)
        {
            var result = await Post(Client("carol", "secret"), path, new { keyword = "carol" });

            Assert.Empty((JArray)result["contents"]);
        }

        [Fact]
        public async Task UnknownAccountGetsNoRows()
        {
            var result = await Post(Client("alice", "secret"), "/Location/GetLocations", new { keyword = "nobody" });

            Assert.Empty((JArray)result["contents"]);
        }

        [Fact]
        public async Task WrongPasswordIsRefused()
        {
            var response = await Client("alice", "wrong").PostAsync("/Location/GetLocations", new StringContent("{\"keyword\":\"alice\"}", Encoding.UTF8, "application/json"));

            Assert.Equal(HttpStatusCode.Unauthorized, response.StatusCode);
        }

        [Fact]
        public async Task SigninChecksThePasswordAndSignsInWithTheProfile()
        {
            var cookies = new CookieContainer();
            var client = new HttpClient(new HttpClientHandler { CookieContainer = cookies }) { BaseAddress = new Uri(app.Url) };
            object Signin(string password) => new
            {
                record = new { Fields = new Dictionary<string, string> { ["u"] = "alice", ["p"] = password } },
                Filter = new Dictionary<string, string> { ["signin_usernamefieldname"] = "u", ["signin_passwordfieldname"] = "p" }
            };

            Assert.False((bool)(await Post(client, "/Home/Signin", Signin("wrong")))["status"]);
            Assert.True((bool)(await Post(client, "/Home/Signin", Signin("secret")))["status"]);

            var profile = JObject.Parse(await client.GetStringAsync("/Home/GetProfile"));
            Assert.Equal(1, (int)profile["cid"]);
        }

        [Fact]
        public async Task BasicCredentialsGetTheProfileOfTheirAccount()
        {
            var profile = JObject.Parse(await Client("alice", "secret").GetStringAsync("/Home/GetProfile"));

            Assert.Equal(new object[] { "1", 1, 0 }, new object[] { (string)profile["userid"], (int)profile["cid"], (int)profile["entityid"] });
        }

        [Fact]
        public async Task HomePageAnswers()
        {
            var response = await Client(null, null).GetAsync("/");

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        }

        private HubConnection Hub(string user, string hub)
        {
            return new HubConnectionBuilder()
                .WithUrl(app.Url + "/" + hub, options => options.Headers.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":secret"))))
                .Build();
        }

        private static async Task<string> Receive(HubConnection receiver, string method, Func<Task> send)
        {
            var received = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
            receiver.On<string, string>(method, (sender, message) => received.TrySetResult(message));
            await send();
            Assert.Same(received.Task, await Task.WhenAny(received.Task, Task.Delay(10000)));
            return await received.Task;
        }

        [Theory]
        [InlineData("ControlHub", "SendCommand", "Command")]
        [InlineData("GPSAlertsHub", "CommunicateUserAlert", "AlertMessage")]
        [InlineData("GPSLocationHub", "CommunicateUserLocation", "LocationMessage")]
        public async Task HubDeliversToTheReceivingAccount(string hub, string send, string receive)
        {
            await using var alice = Hub("alice", hub);
            await using var relay = Hub("relay", hub);
            await alice.StartAsync();
            await relay.StartAsync();

            Assert.Equal("to alice", await Receive(alice, receive, () => relay.InvokeAsync(send, "alice", "to alice")));
        }

        [Fact]
        public async Task HubInformationListsTheConnectedUsers()
        {
            await using var alice = Hub("alice", "GPSAlertsHub");
            await using var relay = Hub("relay", "GPSAlertsHub");
            await alice.StartAsync();
            await relay.StartAsync();
            var list = new TaskCompletionSource<string[]>(TaskCreationOptions.RunContinuationsAsynchronously);
            relay.On<string, string[]>("InformationActiveClients", (id, clients) => { if (id == "info-1") list.TrySetResult(clients); });

            await relay.InvokeAsync("Information", "info-1");

            Assert.Same(list.Task, await Task.WhenAny(list.Task, Task.Delay(10000)));
            Assert.Contains("051alice" + alice.ConnectionId, await list.Task);
        }
    }
}
