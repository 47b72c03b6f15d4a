namespace ElnoRa.Core.Models
{
    public class HubInformation
    {
    }
}
