namespace O.Menu.Trade.NEEQ
{
    /// <summary>
    /// Stand-in for the table of hidden strings: it decodes nothing and gives each string's number as text.
    /// </summary>
    internal static class StringTable
    {
        internal static string Get(int index)
        {
            return index.ToString();
        }
    }
}
