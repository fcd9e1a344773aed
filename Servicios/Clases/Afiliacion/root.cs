/*
 * Wraps an affiliation response: its data record, validations as a list or a single item, and the
 * operation id and name.
 */
using System.Collections.Generic;

namespace Servicios.Clases.Afiliacion
{
    public class root
    {
        public List<validation> validation { get; set; }

        public validation validation1 { get; set; }

        public data data { get; set; }

        public string operationId { get; set; }

        public string operationName { get; set; }
    }
}
