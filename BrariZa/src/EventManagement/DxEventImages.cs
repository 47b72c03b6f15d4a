/*
 * Declares an internal, empty class in this namespace, with no fields or methods.
 */
namespace BrariZa.EventManagement
{
    internal class DxEventImages
    {

    }
}
