namespace TicketNumerator
{
    /// <summary>
    /// The page box a template is trimmed to. Auto takes the smallest box the page has.
    /// </summary>
    public enum TypeOfBox
    {
        Auto,
        CropBox,
        ArtBox,
        TrimBox,
        BleedBox,
        MediaBox
    }
}
