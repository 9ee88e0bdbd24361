/*
 * Exposes a write-only static flag whose setter the runtime implements natively.
 */
using System.Runtime.CompilerServices;

namespace UnityEngine {
	public class iPhoneSettings
	{
		public extern static bool screenCanDarken
		{
			[MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
	}
}
