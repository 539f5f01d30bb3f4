/// <summary>
/// Stand-in, not the program's own decoder: the program hides its strings behind Resolve(id), and
/// the code that turns an id back into its text is not here. Each id gives four hex digits of its
/// low 16 bits, never the hidden text; four characters, because ParseMessage compares
/// four-character codes.
/// </summary>
internal static class StringResolver
{
	internal static string Resolve(int id)
	{
		return ((ushort)id).ToString("X4");
	}
}
