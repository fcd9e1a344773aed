/*
 * Holds an OAuth 2.0 token response, with property names matching its JSON keys and expires_in
 * counted in seconds.
 */
namespace Servicios.Clases
{
    public class Token
    {
        public string access_token { get; set; }

        public int expires_in { get; set; }

        public string token_type { get; set; }

        public string scope { get; set; }
    }
}
