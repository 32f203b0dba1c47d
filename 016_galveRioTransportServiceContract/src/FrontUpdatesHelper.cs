/*
 * Encoding turns the default page size 10 into null, and decoding turns null into 10; all other
 * values pass through unchanged.
 */
namespace galveRio.TransportService.Contracts
{
	public static class FrontUpdatesHelper
	{
		private const int DefaultPageSize = 10;

		public static int? EncodePageSize(this int? pageSize)
		{
			return pageSize == DefaultPageSize ? null : pageSize;
		}

		public static int DecodePageSize(this int? pageSize)
		{
			return pageSize ?? DefaultPageSize;
		}
	}
}
