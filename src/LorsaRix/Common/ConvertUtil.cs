using System;

namespace LorsaRix.Common
{
internal static class ConvertUtil
{
    /// <summary>
    /// Null, DBNull or text that is not a date give DateTime.MinValue.
    /// </summary>
    public static DateTime cDate(object value)
    {
        if (value == null || value is DBNull) return DateTime.MinValue;
        DateTime result;
        if (value is DateTime) return (DateTime)value;
        return DateTime.TryParse(value.ToString(), out result) ? result : DateTime.MinValue;
    }

    /// <summary>
    /// Null, DBNull or text that is not a whole number give 0.
    /// </summary>
    public static int cInt(object value)
    {
        if (value == null || value is DBNull) return 0;
        int result;
        return int.TryParse(value.ToString(), out result) ? result : 0;
    }
}
}
