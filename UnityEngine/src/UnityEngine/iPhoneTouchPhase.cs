/*
 * Names five touch phases with explicit integer values 0 through 4.
 */
namespace UnityEngine{
	public enum iPhoneTouchPhase
	{
		Began = 0, 
		Moved = 1, 
		Stationary = 2, 
		Ended = 3, 
		Canceled = 4, 
	}
}
