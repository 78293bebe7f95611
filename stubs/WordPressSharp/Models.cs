// Stand-in replacement for WordPressSharp's models, which NuGet does not serve: only the members garratix sets.
namespace WordPressSharp.Models
{
    public class WordPressSiteConfig
    {
        public string BaseUrl { get; set; }

        public int BlogId { get; set; }
    }

    public class Deployment
    {
        public string DeployId { get; set; }

        public string Token { get; set; }

        public string NiceName { get; set; }
    }
}
