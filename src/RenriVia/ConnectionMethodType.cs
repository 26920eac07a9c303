namespace AlraDex.RenriVia
{
    /// <summary>
    /// How RenriVia reaches the PWBus axis.
    /// </summary>
    public enum ConnectionMethodType
    {
        Serial,
        Ethernet,
    }
}
