/*
 * Pairs a pin's name with its number, which fits in one byte.
 */
namespace ZalleNo
{
	public struct PIN_DESCR
	{
		public string Name;
		public byte number;
	}
}
