namespace Dorrinex.Configuration
{
    /// <summary>
    /// Der Anbieter der Profilordner der Anwendung.
    /// </summary>
    public static class ProfileHelper
    {
        public static FileSystemProfileProvider GetDefaultProfileProvider()
        {
            return new FileSystemProfileProvider();
        }
    }
}
