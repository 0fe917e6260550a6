/*
 * Declares an empty struct, which C# still sizes at one byte.
 */
namespace std
{
    struct callback
    {
    }
};
