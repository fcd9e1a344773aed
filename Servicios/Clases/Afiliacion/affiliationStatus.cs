/*
 * Holds an affiliation status as an id, name and description.
 */
namespace Servicios.Clases.Afiliacion
{
    public class affiliationStatus
    {
        public string id { get; set; }

        public string name { get; set; }

        public string description { get; set; }
    }
}
