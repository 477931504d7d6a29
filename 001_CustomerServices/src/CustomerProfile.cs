/*
 * Keeps customers in one static in-memory list shared by every instance and exposes create, read,
 * update and delete through a WCF service contract. Each operation locks that list, so calls made
 * at once run one after another; a missing id throws NullReferenceException.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;

namespace CustomerServices
{
	public class CustomerProfile : ICustomerProfile
	{
		/// <summary>
		/// Lock target for every operation; filled once by the static constructor.
		/// </summary>
		private static readonly List<Customer> _customers;

		public Customer Get(int id)
		{
			lock (_customers)
			{
				var customer = _customers.FirstOrDefault(x => x.Id == id);
				if (customer == null)
				{
					throw new System.NullReferenceException($"Customer {id} not found.");
				}
				else
				{
					// Returns the stored instance itself, unlike GetList's copy.
					return customer;
				}
			}
		}

		public IEnumerable<Customer> GetList()
		{
			lock (_customers)
			{
				// Returns a copy, so the reply is not read while another call changes the list.
				return _customers.ToList();
			}
		}

		public void Create(Customer customer)
		{
			lock (_customers)
			{
				// Next id is the highest plus one: with ids 1, 2, 3 it is 4; on an empty list Max
				// gives null, null + 1 stays null, and ?? yields 0. Any id the caller set is
				// overwritten.
				customer.Id = _customers.Max(x => (int?)x.Id) + 1 ?? 0;
				_customers.Add(customer);
			}
		}

		public void Update(Customer customer)
		{
			lock (_customers)
			{
				var cust = _customers.FirstOrDefault(x => x.Id == customer.Id);
				if (cust == null)
				{
					throw new System.NullReferenceException($"Customer {customer.Id} not found.");
				}
				else
				{
					// Only these four fields are copied; the stored Id stays as found.
					cust.Name = customer.Name;
					cust.Notes = customer.Notes;
					cust.Email = customer.Email;
					cust.OptInEmail = customer.OptInEmail;
				}
			}
		}

		public void Delete(int id)
		{
			lock (_customers)
			{
				var customer = _customers.FirstOrDefault(x => x.Id == id);
				if (customer == null)
				{
					throw new System.NullReferenceException($"Customer {id} not found.");
				}
				else
				{
					_customers.Remove(customer);
				}
			}
		}

		static CustomerProfile()
		{
			_customers = new List<Customer>()
			{
				new Customer()
				{
					Id = 1,
					Name = "Customer 1",
					Email = "c1@contoso.com"
				},
				new Customer()
				{
					Id = 2,
					Name = "Customer 2",
					Email = "c2@contoso.com"
				},
				new Customer()
				{
					Id = 3,
					Name = "Customer 3",
					Email = "c3@contoso.com"
				}
			};
		}
	}

	[ServiceContract]
	public interface ICustomerProfile
	{
		[OperationContract]
		IEnumerable<Customer> GetList();

		[OperationContract]
		Customer Get(int id);

		[OperationContract]
		void Delete(int id);

		[OperationContract]
		void Create(Customer customer);

		[OperationContract]
		void Update(Customer customer);
	}
}
