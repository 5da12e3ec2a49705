/*
 * Declares a single operation that reduces a value in place.
 */
namespace Projekt
{
    public interface IUpraszczalny
    {
        void Uprość();
    }
}
