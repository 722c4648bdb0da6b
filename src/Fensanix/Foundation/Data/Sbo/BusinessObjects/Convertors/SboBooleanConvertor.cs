namespace Fensanix.Foundation.Data.Sbo.BusinessObjects.Convertors
{
    /// <summary>
    /// Marks a user field that holds "Y" or "N" as a boolean property.
    /// </summary>
    public class SboBooleanConvertor
    {
    }
}
