namespace Models.WorkFlow
{
    /// <summary>
    /// A health-certificate request.
    /// </summary>
    public class HealthCertificateRequestModel
    {
    }
}
