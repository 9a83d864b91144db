/*
 * Three account kinds with fixed numeric values 0, 1 and 2.
 */
namespace Common.Business.Global.CPM2.Messages
{
	internal enum Kontoart
	{
		Unternehmen = 0,
		Privat = 1,
		Alle = 2
	}
}
