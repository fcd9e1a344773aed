/*
 * Pairs one ModelAfiliacion with the operation id and name that came with it.
 */
namespace Servicios.Clases
{
    public class DataAfiliacion
    {
        public ModelAfiliacion ModelAfiliacion { get; set; }

        public string OperationId { get; set; }

        public string OperationName { get; set; }
    }
}
