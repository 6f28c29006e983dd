/*
 * An empty internal class whose only constructor does nothing.
 */
namespace RouterCom2
{
	internal class DirektesAnsprechenAuswertung
	{
		public DirektesAnsprechenAuswertung()
		{
		}
	}
}
