namespace WinIdentityInspector.Breaches
{
    /// <summary>
    /// Formats HIBP statistics for user-friendly display.
    /// </summary>
    public static class StatisticsFormatter
    {
        /// <summary>
        /// Formats a statistic number for display.
        /// </summary>
        /// <param name="value">The number to format.</param>
        /// <returns>Formatted string like "1.234.567" or "N/A".</returns>
        public static string Format(long? value)
        {
            if (!value.HasValue)
                return "N/A";

            // "N0" uses the current culture's group separator with no decimals, so 1234567 shows
            // as "1.234.567" under German settings and "1,234,567" under English.
            return value.Value.ToString("N0");
        }
    }
}
