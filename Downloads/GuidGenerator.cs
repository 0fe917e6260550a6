/*
 * Produces fresh random identifiers via Guid.NewGuid behind an injectable interface.
 */
using System;

namespace Downloads
{
    public class GuidGenerator : IGuidGenerator
    {
        public Guid GetNewGuid()
        {
            return Guid.NewGuid();
        }
    }
}
