/*
 * Loads recorder options and saves a given set of option values.
 */
using System.Collections.Generic;
using CamtasiaRecorder.Models;

namespace CamtasiaRecorder.Options
{
    public interface IOptionsRepository
    {
        void LoadOptions();
        void SaveOptions(IEnumerable<IRecorderOption> options);
    }
}
