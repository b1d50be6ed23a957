namespace TicketNumerator
{
    /// <summary>
    /// Named print sheet sizes; PageSizeConverter gives each one's size in points. Undefined keeps
    /// the custom width and height.
    /// </summary>
    public enum PageSize
    {
        Undefined,
        Custom,
        A0,
        A1,
        A2,
        A3,
        A4,
        A5,
        SRA3,
        SRA4,
        RA2,
        RA3,
        RA4,
        RA5,
        B0,
        B1,
        B2,
        B3,
        B4,
        B5,
        Quarto,
        Foolscap,
        Executive,
        GovernmentLetter,
        Letter,
        Legal,
        Ledger,
        Tabloid,
        Post,
        Crown,
        LargePost,
        Demy,
        Medium,
        Royal,
        Elephant,
        DoubleDemy,
        QuadDemy,
        STMT,
        Folio,
        Statement,
        Size10x14
    }
}
