/*
 * Runs the CustomerProfile service end to end. One CustomerProfileHost is shared by every test in
 * the class through the class fixture; it opens the service on a free localhost port and hands out
 * WCF client channels. All tests talk to the same running service, so they find their customers by
 * unique names or by ids read at run time, and only ids 1 to 3 are assumed to be seeded. The
 * concurrency test calls CustomerProfile objects directly and expects them to share one store.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Threading.Tasks;
using CustomerServices;
using Xunit;

namespace FrontEndTests
{
    /// <summary>
    /// Opens the service as its host does, on a free localhost port, for the tests' client.
    /// </summary>
    public sealed class CustomerProfileHost : IDisposable
    {
        private readonly ServiceHost _host;
        private readonly ChannelFactory<ICustomerProfile> _factory;

        public CustomerProfileHost()
        {
            // Port 0 makes the OS pick a free port, and the listener is stopped right after
            // reading it so that the service can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string address = $"http://localhost:{((IPEndPoint)listener.LocalEndpoint).Port}/CustomerProfile/";
            listener.Stop();
            _host = Program.Open(address);
            _factory = new ChannelFactory<ICustomerProfile>(new BasicHttpBinding(), address);
        }

        public ICustomerProfile NewClient()
        {
            return _factory.CreateChannel();
        }

        public void Dispose()
        {
            // Abort drops the client channels without a graceful close before the host shuts down.
            _factory.Abort();
            _host.Close();
        }
    }

    public class CustomerProfileTests : IClassFixture<CustomerProfileHost>
    {
        private readonly ICustomerProfile _client;

        public CustomerProfileTests(CustomerProfileHost host)
        {
            _client = host.NewClient();
        }

        /// <summary>
        /// Creates a customer of a name no other test uses and answers the id it was stored under.
        /// </summary>
        private int CreateCustomer()
        {
            string name = Guid.NewGuid().ToString();
            _client.Create(new Customer { Name = name });
            // Single throws unless exactly one customer has the name, so a lost or doubled create
            // fails here.
            return _client.GetList().Single(x => x.Name == name).Id;
        }

        [Fact]
        public void GetListAnswersTheSeededCustomers()
        {
            // Ids above 3 come from other tests against the same service, so they are left out.
            var seeded = _client.GetList().Where(x => x.Id <= 3).OrderBy(x => x.Id);
            Assert.Equal(new[] { "1 Customer 1 c1@contoso.com", "2 Customer 2 c2@contoso.com", "3 Customer 3 c3@contoso.com" },
                seeded.Select(x => $"{x.Id} {x.Name} {x.Email}"));
        }

        [Fact]
        public void GetAnswersTheCustomerOfTheId()
        {
            Assert.Equal("Customer 2", _client.Get(2).Name);
        }

        [Fact]
        public void CreateGivesTheNextIdAndListsTheCustomer()
        {
            // The new id is expected to be one above the current maximum whatever Id is sent: with
            // only customers 1 to 3 stored, it is 4.
            int next = _client.GetList().Max(x => x.Id) + 1;
            _client.Create(new Customer { Id = 100, Name = "Created" });
            Assert.Equal("Created", _client.GetList().Single(x => x.Id == next).Name);
        }

        [Fact]
        public void UpdateChangesTheFourFields()
        {
            int id = CreateCustomer();
            _client.Update(new Customer { Id = id, Name = "Renamed", Email = "r@contoso.com", Notes = "Noted", OptInEmail = true });
            Customer updated = _client.Get(id);
            Assert.Equal("Renamed r@contoso.com Noted True", $"{updated.Name} {updated.Email} {updated.Notes} {updated.OptInEmail}");
        }

        [Fact]
        public void DeleteRemovesTheCustomer()
        {
            int id = CreateCustomer();
            _client.Delete(id);
            Assert.DoesNotContain(_client.GetList(), x => x.Id == id);
        }

        [Fact]
        public void ConcurrentCallsOnSeparateInstancesKeepIdsDistinct()
        {
            string name = Guid.NewGuid().ToString();
            var created = new Customer[4000];
            Parallel.For(0, created.Length, i =>
            {
                created[i] = new Customer { Name = name };
                // Calling Create directly lets it set Id on created[i], and 4000 distinct ids show
                // that allocation holds across threads and instances.
                new CustomerProfile().Create(created[i]);
            });
            Assert.Equal(created.Length, created.Select(x => x.Id).Distinct().Count());
            Parallel.ForEach(created, x => new CustomerProfile().Delete(x.Id));
            Assert.DoesNotContain(new CustomerProfile().GetList(), x => x.Name == name);
        }

        [Fact]
        public void AnUnknownIdIsRefused()
        {
            // Each operation is expected to turn an unknown id into a fault that the client sees
            // as a FaultException.
            Assert.Throws<FaultException>(() => _client.Get(-1));
            Assert.Throws<FaultException>(() => _client.Update(new Customer { Id = -1 }));
            Assert.Throws<FaultException>(() => _client.Delete(-1));
        }
    }
}
