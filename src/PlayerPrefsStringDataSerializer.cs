/// <summary>
/// Turns a record into the string kept in player preferences, and back.
/// </summary>
public interface PlayerPrefsStringDataSerializer<T>
{
	string Save(T data);
	T Load(string source);
	void Load(string source, ref T data);
}
