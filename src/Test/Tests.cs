/*
 * Probar is an empty static method, so calling it does nothing.
 */
namespace PokéLAB.Test
{
	public class Tests
	{
		public static void Probar()
		{
			
		}
	}
}
