namespace EvdaDex
{
    /// <summary>
    /// Marks the embedded text files EvdaDex.ResourceDataFiles (ResourceDataFiles.resx): the theme
    /// registry texts, defaults.reg and the cookie.vbs scripts.
    /// </summary>
    public class ResourceDataFiles
    {
    }
}
