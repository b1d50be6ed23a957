namespace TicketNumerator
{
    /// <summary>
    /// How a colour is written in a job file: by name, or as alpha, red, green and blue.
    /// </summary>
    public enum ColorFormat
    {
        NamedColor,
        ARGBColor
    }
}
