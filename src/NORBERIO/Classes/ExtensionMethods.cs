namespace NORBERIO.Classes
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Text made safe to stand inside a quoted SQL string: each apostrophe doubled.
        /// </summary>
        public static string ReplaceSpecialCharacters(this string value)
        {
            return value.Replace("'", "''");
        }
    }
}
