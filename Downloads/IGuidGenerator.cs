/*
 * Abstracts Guid creation so identifiers come from an injected implementation.
 */
using System;

namespace Downloads
{
    public interface IGuidGenerator
    {
        Guid GetNewGuid();
    }
}
