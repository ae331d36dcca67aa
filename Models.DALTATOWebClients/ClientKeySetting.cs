namespace Models.DALTATOWebClients
{
    /// <summary>
    /// The keys of a branch's settings.
    /// </summary>
    public static class ClientKeySetting
    {
        public const string CAMERA_PIC_PATH = "CAMERA_PIC_PATH";
    }
}
