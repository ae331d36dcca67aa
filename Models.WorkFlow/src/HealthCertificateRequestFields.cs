namespace Models.WorkFlow
{
    /// <summary>
    /// The fields of a health certificate request that a notification template may name.
    /// </summary>
    public class HealthCertificateRequestFields
    {
    }
}
