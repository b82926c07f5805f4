namespace de.talvitra.ixsaria.enums
{
    /// <summary>
    /// Darstellung einer Meldung im Meldungsfeld der Datenbankkonfiguration.
    /// </summary>
    public enum MessageStyle
    {
        ForeGroundMode_DarkRed,
        ForeGroundMode_StandardColor,
        ForeGroundMode_NewSyntaxColor
    }
}
