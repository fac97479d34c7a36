/*
 * A data byte tagged with a ushort block and a byte offset.
 */
namespace ZalleNo
{
	public struct XSVR_CONFIG
	{
		public ushort block;
		public byte offset;
		public byte data;
	}
}
