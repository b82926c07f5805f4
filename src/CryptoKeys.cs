namespace de.talvitra.ixsaria.GarroRix
{
    /// <summary>
    /// Schlüssel und Initialisierungsvektor der Mitgliederverschlüsselung (AES-256).
    /// </summary>
    public static class CryptoKeys
    {
        public const string EncryptionKey = "GarroRix-Mitglieder-Schluessel32";
        public const string EncryptionIv = "GarroRix-IV-16By";
    }
}
