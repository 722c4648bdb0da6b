namespace Fensanix.Sbo.Logex.TORTATIA
{
    /// <summary>
    /// Marks the assembly that holds the module's embedded SQL scripts.
    /// </summary>
    public static class SboCommands
    {
    }
}
