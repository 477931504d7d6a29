/*
 * Hosts the CustomerProfile service over basic HTTP at the address given as the first argument, or
 * a default, until Enter is read; the tests reuse Open to host it the same way.
 */
using System;
using System.ServiceModel;

namespace CustomerServices
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			string address = args.Length > 0 ? args[0] : "http://localhost:8733/CustomerProfile/";
			// Leaving the using block disposes the host, which closes it, so the service stops
			// once Enter is pressed.
			using (ServiceHost host = Open(address))
			{
				Console.WriteLine($"CustomerProfile serves at {address}; press Enter to stop.");
				Console.ReadLine();
			}
		}

		/// <summary>
		/// Opens CustomerProfile with a basic HTTP endpoint for ICustomerProfile at the address.
		/// </summary>
		public static ServiceHost Open(string address)
		{
			var host = new ServiceHost(typeof(CustomerProfile), new Uri(address));
			host.AddServiceEndpoint(typeof(ICustomerProfile), new BasicHttpBinding(), "");
			host.Open();
			return host;
		}
	}
}
