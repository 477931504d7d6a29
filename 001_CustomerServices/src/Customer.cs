/*
 * Carries one customer record between service and client; every property is marked as part of the
 * serialized contract.
 */
using System.Runtime.Serialization;

namespace CustomerServices
{
	[DataContract]
	public class Customer
	{
		[DataMember]
		public int Id { get; set; }

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string Email { get; set; }

		[DataMember]
		public string Notes { get; set; }

		[DataMember]
		public bool OptInEmail { get; set; }
	}
}
