/// <summary>
/// A list row that redraws itself for the data at the given index.
/// </summary>
public interface IItem
{
	void UpdateItem(int id);
}
