/*
 * Holds a boolean result named data with its operation id and name.
 */
namespace Servicios.Clases
{
    public class DataReporte
    {
        public bool data { get; set; }

        public string OperationId { get; set; }

        public string OperationName { get; set; }
    }
}
