/*
 * Declares an empty SybaseHelper class in POS with only a parameterless constructor.
 */
namespace POS
{
	class SybaseHelper
	{
		public SybaseHelper()
		{
		}
	}
}
