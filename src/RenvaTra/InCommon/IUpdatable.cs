namespace RenvaTra.InCommon
{
	/// <summary>
	/// Something that takes a new T.
	/// </summary>
	public interface IUpdatable<T>
	{
		void UpdateWith(T item);
	}
}
