/*
 * Queries and removes the metadata of the single selected media, with a parallel set of calls for
 * what the interface calls new metadata. Two events signal metadata being added or removed.
 */
using System;

namespace InteropDependencies.AudiateIntegration
{
    public interface IAudiateIntegrationGate
    {
        event EventHandler AudiateMetaDataAdded;
        event EventHandler AudiateMetaDataRemoved;
        bool SingleMediaSelectedHasMetadata();
        bool SingleMediaSelectedHasNewMetadata();
        AudiateEditInfo GetAudiateEditInfo();
        bool IsEditingInAudiate();
        bool IsEditingInAudiateNewMetadata();
        void RemoveAudiateMetaData();
        void RemoveNewAudiateMediaMetaDataAndSaveProject();
    }
}
