using System.Collections;

namespace RenvaTra.InCommon
{
	/// <summary>
	/// Something preloaded with a T, as a routine.
	/// </summary>
	public interface IPreloadable<T>
	{
		IEnumerable Preload(T item);
	}
}
