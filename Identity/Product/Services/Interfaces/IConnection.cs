/*
 * Reports whether a connection is currently available.
 */
namespace Identity.Product.Services.Interfaces
{
    public interface IConnection
    {
        bool Available();
    }
}
