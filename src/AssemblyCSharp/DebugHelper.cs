/*
 * Offers a static Log method that ignores its message and always returns true.
 */
using UnityEngine;

namespace AssemblyCSharp
{
	public class DebugHelper
	{


		public DebugHelper ()
		{
		}
		public static bool Log( string message)
		{
			return true;

		}
	}


}
