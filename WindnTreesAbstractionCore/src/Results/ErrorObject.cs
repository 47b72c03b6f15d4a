/*
 * Pairs a field name with a message; the lowercase property names become the JSON keys of each
 * error entry.
 */
namespace WindnTrees.Abstraction.Core.Results
{
    public class ErrorObject
    {
        public string field { get; set; }
        public string defaultMessage { get; set; }

        public ErrorObject()
        {
        }

        public ErrorObject(string field, string message)
        {
            this.field = field;
            this.defaultMessage = message;
        }
    }
	
}
