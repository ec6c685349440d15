namespace djnative
{
    /// <summary>
    /// String helpers used when song tags are stored.
    /// </summary>
    public static class StringFunctions
    {
        /// <summary>
        /// Replaces every lone surrogate (a high one not followed by a low one, or a low one not
        /// preceded by a high one) with U+FFFD; valid pairs stay. Null comes back null.
        /// </summary>
        public static string SanitizeSurrogate(string text)
        {
            if (text == null) return null;
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                if (char.IsHighSurrogate(chars[i]) && i + 1 < chars.Length && char.IsLowSurrogate(chars[i + 1]))
                    i++;
                else if (char.IsSurrogate(chars[i]))
                    chars[i] = '\uFFFD';
            }
            return new string(chars);
        }
    }
}
