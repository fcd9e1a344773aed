/*
 * Pairs the name a validation refers to with its message.
 */
namespace Servicios.Clases
{
    public class validation
    {
        public string name { get; set; }

        public string message { get; set; }
    }
}
